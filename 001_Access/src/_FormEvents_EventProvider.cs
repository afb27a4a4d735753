/*
 * Connects .NET event handlers to a COM connection-point event source. Each event's add accessor
 * creates a new _FormEvents_SinkHelper, registers it with the source through
 * IConnectionPoint.Advise, stores the returned cookie and the handler on that sink, and appends
 * the sink to a shared list. Each remove accessor finds the first sink whose field for the same
 * event equals the handler, drops it from the list and calls Unadvise with its cookie. Sinks of
 * every event share one connection point, which Init looks up on demand and which is released only
 * when the whole list empties. All accessors lock the provider instance, so subscriptions and
 * removals never interleave.
 */
using System; 
using System.Collections;
using System.Runtime.InteropServices;

namespace Access { 
	internal sealed partial class _FormEvents_EventProvider : _FormEvents_Event, IDisposable {
		/// <summary>
		/// Set once by the constructor and not changed afterwards. Init asks it for the connection
		/// point whenever a new subscription arrives while the shared connection point is null.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds every sink advised through this provider, whatever event it carries, in the order
		/// the adds ran. It is null before the first add and again after the last sink is removed.
		/// It is null exactly when m_ConnectionPoint is null, because Init sets both fields and the
		/// emptying remove clears both.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// The one connection point that sinks of all events are advised on. Every add accessor
		/// checks it for null to decide whether Init must run first.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Looks up the connection point for the _FormEvents interface and starts an empty sink
		/// list. It runs only from an add accessor, under the instance lock, and only when
		/// m_ConnectionPoint is null. It therefore never replaces a list that still holds advised
		/// sinks. If FindConnectionPoint throws, neither field is assigned and the calling add
		/// fails before it creates a sink.
		/// </summary>
		private void Init() {
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp;
			// Interface identifier of the event source interface passed to FindConnectionPoint;
			// it must be the sink's interface exactly or the lookup fails.
			Guid tmpGuid = typeof(_FormEvents).GUID;
			// FindConnectionPoint takes the identifier by ref, which is why the GUID sits in a
			// local. The result is written to the out local and is stored in the field only after
			// the call returns.
			m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid,out tmp);
			m_ConnectionPoint = tmp;
			// The list is created here rather than in the constructor because the emptying remove
			// sets it to null. Running Init again after that gives the next subscription a fresh
			// list.
			m_aEventSinkHelpers = new ArrayList();
		}
		/// <summary>
		/// Every event below has this same add/remove shape and differs only in which sink field
		/// carries the handler. ViewChange uses m_ViewChangeDelegate.
		/// </summary>
		public event _FormEvents_ViewChangeEventHandler ViewChange {
			// Each call creates a separate sink and makes a separate Advise, even for a handler
			// that is already subscribed. Adding the same handler twice therefore registers two
			// sinks, and two removes are needed to undo it.
			add {
				// Locking the provider instance serializes this accessor with every other add and
				// remove on the object. This keeps the list, the connection point and the null
				// checks on them consistent across threads.
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					// This is the first subscription, or the first one after the last sink was
					// removed. Init must run before Advise because m_ConnectionPoint is null until
					// then.
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					// Advise registers the new sink with the source and returns the cookie that
					// Unadvise needs later. If Advise throws, the sink never reaches the list and
					// no field changes.
					m_ConnectionPoint.Advise(EventSink, out cookie);
					// The cookie is stored on the sink itself, so a remove needs only the sink to
					// know what to pass to Unadvise.
					EventSink.m_dwCookie = cookie;
					EventSink.m_ViewChangeDelegate = value;
					// A sink joins the list only after a successful Advise, so every listed sink
					// carries a cookie the connection point issued.
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			// Removing a handler that was never added, or removing before any add, changes nothing
			// and raises no error.
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					// A null list means no sink is advised and the connection point is either
					// released or not yet fetched, so there is nothing to search.
					if (m_aEventSinkHelpers != null) {
						// count is the list length before removal. The check further down compares
						// against this value, so a count of 1 means this removal empties the list.
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							// Sinks made for other events leave this field null and are skipped.
							// Delegate Equals compares target and method, so a newly built
							// delegate for the same instance method still matches. Only the first
							// match is removed, which undoes exactly one add.
							if ( EventSink.m_ViewChangeDelegate != null &&  EventSink.m_ViewChangeDelegate.Equals(value))
							{
								// The sink leaves the list before Unadvise runs. If Unadvise
								// throws, the list already no longer holds that sink.
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								// Example: the list holds a ViewChange sink and a Click sink, so
								// count is 2. Removing the ViewChange handler leaves one sink and
								// keeps the connection point. A later removal of the Click handler
								// sees count 1 and releases it.
								if (count <= 1) {
									// Releasing the wrapper and setting both fields to null
									// returns the provider to its state before any subscription.
									// The next add on any event then calls Init again.
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								// The loop stops after one match. Continuing would run with
								// indices shifted by RemoveAt and a count that no longer matches
								// the list.
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Handlers for this event are carried in m_DataChangeDelegate. This event shares the lock,
		/// the sink list and the connection point with ViewChange and every other event.
		/// </summary>
		public event _FormEvents_DataChangeEventHandler DataChange {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_DataChangeDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							// A ViewChange sink in the same list has m_DataChangeDelegate null, so
							// the null test passes over it without calling Equals.
							if ( EventSink.m_DataChangeDelegate != null &&  EventSink.m_DataChangeDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Subscribing here while the list is null triggers Init, exactly as an add on any other
		/// event would. The handler goes into m_ApplyFilterDelegate.
		/// </summary>
		public event _FormEvents_ApplyFilterEventHandler ApplyFilter {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_ApplyFilterDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_ApplyFilterDelegate != null &&  EventSink.m_ApplyFilterDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								// The release depends on the whole list emptying, not on the last
								// ApplyFilter handler leaving. If sinks for other events are still
								// listed, the connection point stays.
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Each subscription gets its own sink with its own cookie, and the handler is stored in
		/// that sink's m_DirtyDelegate.
		/// </summary>
		public event _FormEvents_DirtyEventHandler Dirty {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_DirtyDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							// Equals on the stored delegate decides the match. Unsubscribing with
							// an equal delegate therefore works even when it is a different object
							// from the one that was added.
							if ( EventSink.m_DirtyDelegate != null &&  EventSink.m_DirtyDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Adding a handler advises a new sink on the shared connection point and stores the
		/// handler in m_UndoDelegate.
		/// </summary>
		public event _FormEvents_UndoEventHandler Undo {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_UndoDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_UndoDelegate != null &&  EventSink.m_UndoDelegate.Equals(value))
							{
								// Example with only one Undo sink listed: count is 1, so the sink
								// is removed and unadvised here. The check below then sees count
								// <= 1 and releases the connection point.
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is kept in m_RecordExitDelegate, and both accessors run under the provider
		/// lock.
		/// </summary>
		public event _FormEvents_RecordExitEventHandler RecordExit {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					// The null check and Init both run inside the lock, so two threads subscribing
					// at once cannot both call Init.
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_RecordExitDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_RecordExitDelegate != null &&  EventSink.m_RecordExitDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_BeginBatchEditDelegate. Removals scan the mixed list of
		/// sinks from index 0 and stop at the first match.
		/// </summary>
		public event _FormEvents_BeginBatchEditEventHandler BeginBatchEdit {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_BeginBatchEditDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_BeginBatchEditDelegate != null &&  EventSink.m_BeginBatchEditDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									// The list is set to null rather than emptied. Any later
									// remove that comes before a new add exits at the null check.
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Each subscription here costs one Advise call and one list entry, and
		/// m_UndoBatchEditDelegate holds the handler.
		/// </summary>
		public event _FormEvents_UndoBatchEditEventHandler UndoBatchEdit {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_UndoBatchEditDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						// The scan walks the sinks of every event, so its length grows with the
						// total number of subscriptions on this provider, not only the
						// UndoBatchEdit ones.
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_UndoBatchEditDelegate != null &&  EventSink.m_UndoBatchEditDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is stored in m_BeforeBeginTransactionDelegate on a sink created for this
		/// subscription alone.
		/// </summary>
		public event _FormEvents_BeforeBeginTransactionEventHandler BeforeBeginTransaction {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_BeforeBeginTransactionDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_BeforeBeginTransactionDelegate != null &&  EventSink.m_BeforeBeginTransactionDelegate.Equals(value))
							{
								// RemoveAt shifts every later sink down by one index. That has no
								// effect on the search because the loop breaks right after.
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Same scheme as the events above, with the handler in m_AfterBeginTransactionDelegate.
		/// </summary>
		public event _FormEvents_AfterBeginTransactionEventHandler AfterBeginTransaction {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					// The cookie written by Advise is the only link between this sink and its
					// registration at the source.
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_AfterBeginTransactionDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_AfterBeginTransactionDelegate != null &&  EventSink.m_AfterBeginTransactionDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Subscriptions advise a sink whose m_BeforeCommitTransactionDelegate holds the handler.
		/// </summary>
		public event _FormEvents_BeforeCommitTransactionEventHandler BeforeCommitTransaction {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_BeforeCommitTransactionDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							// If the same handler was added twice, this matches the earlier sink
							// first because the scan starts at index 0. The later sink stays
							// advised until a second remove.
							if ( EventSink.m_BeforeCommitTransactionDelegate != null &&  EventSink.m_BeforeCommitTransactionDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is kept in m_AfterCommitTransactionDelegate.
		/// </summary>
		public event _FormEvents_AfterCommitTransactionEventHandler AfterCommitTransaction {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_AfterCommitTransactionDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_AfterCommitTransactionDelegate != null &&  EventSink.m_AfterCommitTransactionDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								// Example: three sinks are listed and this handler is in the
								// third, so count is 3. After the removal two sinks remain and the
								// connection point stays.
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is kept in m_RollbackTransactionDelegate.
		/// </summary>
		public event _FormEvents_RollbackTransactionEventHandler RollbackTransaction {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					// Once the last sink of any event has been removed, m_ConnectionPoint is null
					// again, and this add fetches it anew through Init.
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_RollbackTransactionDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_RollbackTransactionDelegate != null &&  EventSink.m_RollbackTransactionDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is stored in m_OnConnectDelegate of a newly advised sink.
		/// </summary>
		public event _FormEvents_OnConnectEventHandler OnConnect {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_OnConnectDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_OnConnectDelegate != null &&  EventSink.m_OnConnectDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								// Unadvise receives the cookie Advise returned for this exact
								// sink, so the other sinks on the same connection point stay
								// registered.
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is stored in m_OnDisconnectDelegate.
		/// </summary>
		public event _FormEvents_OnDisconnectEventHandler OnDisconnect {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_OnDisconnectDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					// This whole block is skipped when no sink is listed, so a remove before any
					// add, or after the last remove, has no effect.
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_OnDisconnectDelegate != null &&  EventSink.m_OnDisconnectDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_PivotTableChangeDelegate.
		/// </summary>
		public event _FormEvents_PivotTableChangeEventHandler PivotTableChange {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					// Only this one delegate field is set on the new sink, so it can be matched
					// only by a PivotTableChange removal.
					EventSink.m_PivotTableChangeDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_PivotTableChangeDelegate != null &&  EventSink.m_PivotTableChangeDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is stored in m_QueryDelegate.
		/// </summary>
		public event _FormEvents_QueryEventHandler Query {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_QueryDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							// Sinks whose m_QueryDelegate is null belong to other events and fall
							// through without Equals being called.
							if ( EventSink.m_QueryDelegate != null &&  EventSink.m_QueryDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is stored in m_BeforeQueryDelegate.
		/// </summary>
		public event _FormEvents_BeforeQueryEventHandler BeforeQuery {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					// If the connection point rejects this sink, the exception leaves the accessor
					// before the cookie or the handler is stored, and the list stays unchanged.
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_BeforeQueryDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_BeforeQueryDelegate != null &&  EventSink.m_BeforeQueryDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is stored in m_SelectionChangeDelegate.
		/// </summary>
		public event _FormEvents_SelectionChangeEventHandler SelectionChange {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_SelectionChangeDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_SelectionChangeDelegate != null &&  EventSink.m_SelectionChangeDelegate.Equals(value))
							{
								// Example: sinks [Click, SelectionChange, Load] and this handler
								// matches index 1. RemoveAt(1) leaves [Click, Load], and count 3
								// keeps the connection point.
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_CommandBeforeExecuteDelegate.
		/// </summary>
		public event _FormEvents_CommandBeforeExecuteEventHandler CommandBeforeExecute {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					// The handler is stored after Advise has returned the cookie, so a failed
					// Advise leaves no half-filled sink in the list.
					EventSink.m_CommandBeforeExecuteDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_CommandBeforeExecuteDelegate != null &&  EventSink.m_CommandBeforeExecuteDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_CommandCheckedDelegate.
		/// </summary>
		public event _FormEvents_CommandCheckedEventHandler CommandChecked {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_CommandCheckedDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							// Matching is done per sink, never by removing from a combined
							// delegate. Each remove therefore undoes exactly one add of this
							// handler.
							if ( EventSink.m_CommandCheckedDelegate != null &&  EventSink.m_CommandCheckedDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_CommandEnabledDelegate.
		/// </summary>
		public event _FormEvents_CommandEnabledEventHandler CommandEnabled {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_CommandEnabledDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_CommandEnabledDelegate != null &&  EventSink.m_CommandEnabledDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								// Because count was read before RemoveAt, the condition holds only
								// when this sink was the single entry left in the list.
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_CommandExecuteDelegate.
		/// </summary>
		public event _FormEvents_CommandExecuteEventHandler CommandExecute {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					// Advise is called on the shared connection point that Init fetched, whichever
					// event triggered Init.
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_CommandExecuteDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_CommandExecuteDelegate != null &&  EventSink.m_CommandExecuteDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_DataSetChangeDelegate.
		/// </summary>
		public event _FormEvents_DataSetChangeEventHandler DataSetChange {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_DataSetChangeDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_DataSetChangeDelegate != null &&  EventSink.m_DataSetChangeDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									// The wrapper is released only after this last sink has been
									// unadvised, so no registration made through this provider
									// remains on it.
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_BeforeScreenTipDelegate.
		/// </summary>
		public event _FormEvents_BeforeScreenTipEventHandler BeforeScreenTip {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_BeforeScreenTipDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							// A handler added to a different event is held in a different field,
							// so it cannot match here even when it wraps the same method.
							if ( EventSink.m_BeforeScreenTipDelegate != null &&  EventSink.m_BeforeScreenTipDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_BeforeRenderDelegate.
		/// </summary>
		public event _FormEvents_BeforeRenderEventHandler BeforeRender {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					// Every sink created here is distinct, so two subscriptions of one handler
					// yield two cookies that Unadvise treats separately.
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_BeforeRenderDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_BeforeRenderDelegate != null &&  EventSink.m_BeforeRenderDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_AfterRenderDelegate.
		/// </summary>
		public event _FormEvents_AfterRenderEventHandler AfterRender {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_AfterRenderDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_AfterRenderDelegate != null &&  EventSink.m_AfterRenderDelegate.Equals(value))
							{
								// Removal happens under the same lock as adds, so no add can
								// append a sink while this index is in use.
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_AfterFinalRenderDelegate.
		/// </summary>
		public event _FormEvents_AfterFinalRenderEventHandler AfterFinalRender {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_AfterFinalRenderDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_AfterFinalRenderDelegate != null &&  EventSink.m_AfterFinalRenderDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								// Example: this is the only sink left, so count is 1. After
								// Unadvise the connection point is released, and a later
								// AfterFinalRender add runs Init again.
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_AfterLayoutDelegate.
		/// </summary>
		public event _FormEvents_AfterLayoutEventHandler AfterLayout {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					// Advise leaves a cookie that is stored on the sink next, because Unadvise
					// needs the same value on removal.
					EventSink.m_dwCookie = cookie;
					EventSink.m_AfterLayoutDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_AfterLayoutDelegate != null &&  EventSink.m_AfterLayoutDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_MouseWheelDelegate.
		/// </summary>
		public event _FormEvents_MouseWheelEventHandler MouseWheel {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_MouseWheelDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							// Removing a handler that was subscribed only to another event finds
							// no sink here, and the loop ends without changes.
							if ( EventSink.m_MouseWheelDelegate != null &&  EventSink.m_MouseWheelDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_LoadDelegate.
		/// </summary>
		public event _FormEvents_LoadEventHandler Load {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					// m_ConnectionPoint is null both before the first add and after the last
					// remove, so both cases route through Init.
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_LoadDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_LoadDelegate != null &&  EventSink.m_LoadDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_CurrentDelegate.
		/// </summary>
		public event _FormEvents_CurrentEventHandler Current {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_CurrentDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_CurrentDelegate != null &&  EventSink.m_CurrentDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								// With count 2 or more, other sinks remain advised on the
								// connection point, so it must stay alive.
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_BeforeInsertDelegate.
		/// </summary>
		public event _FormEvents_BeforeInsertEventHandler BeforeInsert {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_BeforeInsertDelegate = value;
					// The list keeps a reference to every advised sink; the remove accessors rely
					// on it to find the sink and its cookie.
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_BeforeInsertDelegate != null &&  EventSink.m_BeforeInsertDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_AfterInsertDelegate.
		/// </summary>
		public event _FormEvents_AfterInsertEventHandler AfterInsert {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_AfterInsertDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							// The null test comes first so that Equals is never called on a field
							// left unset by a sink of another event.
							if ( EventSink.m_AfterInsertDelegate != null &&  EventSink.m_AfterInsertDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_BeforeUpdateDelegate.
		/// </summary>
		public event _FormEvents_BeforeUpdateEventHandler BeforeUpdate {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_BeforeUpdateDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_BeforeUpdateDelegate != null &&  EventSink.m_BeforeUpdateDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									// After this assignment the provider holds no connection
									// point. Any remove that runs before the next add finds a null
									// list and returns.
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_AfterUpdateDelegate.
		/// </summary>
		public event _FormEvents_AfterUpdateEventHandler AfterUpdate {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					// One Advise call per subscription means the number of registrations at the
					// source equals the number of listed sinks.
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_AfterUpdateDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_AfterUpdateDelegate != null &&  EventSink.m_AfterUpdateDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_DeleteDelegate.
		/// </summary>
		public event _FormEvents_DeleteEventHandler Delete {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_DeleteDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							// Example: the same handler is added twice, giving sinks at indices 0
							// and 3. The first remove matches index 0 only, and the sink at index
							// 3, now at 2, stays advised.
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_DeleteDelegate != null &&  EventSink.m_DeleteDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_BeforeDelConfirmDelegate.
		/// </summary>
		public event _FormEvents_BeforeDelConfirmEventHandler BeforeDelConfirm {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_BeforeDelConfirmDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_BeforeDelConfirmDelegate != null &&  EventSink.m_BeforeDelConfirmDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								// Both fields are cleared together here, which keeps the rule that
								// the list and the connection point are either both null or both
								// set.
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_AfterDelConfirmDelegate.
		/// </summary>
		public event _FormEvents_AfterDelConfirmEventHandler AfterDelConfirm {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					// The handler is stored only after Advise, as in every add accessor here.
					EventSink.m_AfterDelConfirmDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_AfterDelConfirmDelegate != null &&  EventSink.m_AfterDelConfirmDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_OpenDelegate.
		/// </summary>
		public event _FormEvents_OpenEventHandler Open {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_OpenDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							// Only the first sink whose m_OpenDelegate equals the handler is
							// taken; the break below ends the search.
							if ( EventSink.m_OpenDelegate != null &&  EventSink.m_OpenDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_ResizeDelegate.
		/// </summary>
		public event _FormEvents_ResizeEventHandler Resize {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					// If Init has just run, this is the first Advise on the newly found connection
					// point.
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_ResizeDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_ResizeDelegate != null &&  EventSink.m_ResizeDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_UnloadDelegate.
		/// </summary>
		public event _FormEvents_UnloadEventHandler Unload {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_UnloadDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_UnloadDelegate != null &&  EventSink.m_UnloadDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									// Releasing here drops this provider's reference to the
									// connection point wrapper. A later subscription gets a new
									// one from FindConnectionPoint.
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_CloseDelegate.
		/// </summary>
		public event _FormEvents_CloseEventHandler Close {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_CloseDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							// Sinks for Click, Load or any other event have m_CloseDelegate null
							// and are passed over.
							if ( EventSink.m_CloseDelegate != null &&  EventSink.m_CloseDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_ActivateDelegate.
		/// </summary>
		public event _FormEvents_ActivateEventHandler Activate {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_ActivateDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_ActivateDelegate != null &&  EventSink.m_ActivateDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								// The cookie stored at add time identifies this sink to the
								// connection point. Passing it here ends only this one
								// subscription.
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_DeactivateDelegate.
		/// </summary>
		public event _FormEvents_DeactivateEventHandler Deactivate {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_DeactivateDelegate = value;
					// The new sink is appended at the end, so the list records subscriptions in
					// the order they were made.
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_DeactivateDelegate != null &&  EventSink.m_DeactivateDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_GotFocusDelegate.
		/// </summary>
		public event _FormEvents_GotFocusEventHandler GotFocus {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_GotFocusDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_GotFocusDelegate != null &&  EventSink.m_GotFocusDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								// Example: GotFocus and LostFocus each have one sink, so count is
								// 2. Removing the GotFocus handler leaves LostFocus advised, and
								// the connection point is kept.
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_LostFocusDelegate.
		/// </summary>
		public event _FormEvents_LostFocusEventHandler LostFocus {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_LostFocusDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							// The cast succeeds because only _FormEvents_SinkHelper instances are
							// ever added to this list.
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_LostFocusDelegate != null &&  EventSink.m_LostFocusDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_ClickDelegate.
		/// </summary>
		public event _FormEvents_ClickEventHandler Click {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					// A second Click subscription does not reuse the first sink; it is advised as
					// a new, separate sink.
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_ClickDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_ClickDelegate != null &&  EventSink.m_ClickDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_DblClickDelegate.
		/// </summary>
		public event _FormEvents_DblClickEventHandler DblClick {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_DblClickDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							// A handler added to Click does not match here, because only
							// m_DblClickDelegate is compared.
							if ( EventSink.m_DblClickDelegate != null &&  EventSink.m_DblClickDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_MouseDownDelegate.
		/// </summary>
		public event _FormEvents_MouseDownEventHandler MouseDown {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_MouseDownDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_MouseDownDelegate != null &&  EventSink.m_MouseDownDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								// count was taken before the removal, so a value of 1 here means
								// the list is now empty.
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_MouseMoveDelegate.
		/// </summary>
		public event _FormEvents_MouseMoveEventHandler MouseMove {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					// Every MouseMove subscription adds one more Advise on the shared point,
					// independent of the other events' sinks.
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_MouseMoveDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_MouseMoveDelegate != null &&  EventSink.m_MouseMoveDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_MouseUpDelegate.
		/// </summary>
		public event _FormEvents_MouseUpEventHandler MouseUp {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_MouseUpDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_MouseUpDelegate != null &&  EventSink.m_MouseUpDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								// Unadvise uses the cookie saved on the sink, so the remove needs
								// no other bookkeeping.
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_KeyDownDelegate.
		/// </summary>
		public event _FormEvents_KeyDownEventHandler KeyDown {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					// Only m_KeyDownDelegate is set on this sink, so KeyDown removals are the only
					// ones that can match it.
					EventSink.m_KeyDownDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_KeyDownDelegate != null &&  EventSink.m_KeyDownDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_KeyPressDelegate.
		/// </summary>
		public event _FormEvents_KeyPressEventHandler KeyPress {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_KeyPressDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							// Equals compares target and method, so two delegates for the same
							// static method are equal and either one can remove the subscription.
							if ( EventSink.m_KeyPressDelegate != null &&  EventSink.m_KeyPressDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_KeyUpDelegate.
		/// </summary>
		public event _FormEvents_KeyUpEventHandler KeyUp {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_KeyUpDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_KeyUpDelegate != null &&  EventSink.m_KeyUpDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									// Example: count is 1 and this KeyUp sink is the last entry,
									// so the connection point is released and both fields become
									// null.
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_ErrorDelegate.
		/// </summary>
		public event _FormEvents_ErrorEventHandler Error {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					// The lock is held across Advise, so a concurrent remove cannot run until this
					// sink is fully recorded.
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_ErrorDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_ErrorDelegate != null &&  EventSink.m_ErrorDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_TimerDelegate.
		/// </summary>
		public event _FormEvents_TimerEventHandler Timer {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_TimerDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							// A Timer handler that was already removed no longer has a sink, so a
							// second remove finds nothing and returns quietly.
							if ( EventSink.m_TimerDelegate != null &&  EventSink.m_TimerDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The handler is carried in m_FilterDelegate.
		/// </summary>
		public event _FormEvents_FilterEventHandler Filter {
			add {
				lock (this) {
					int cookie;
					_FormEvents_SinkHelper EventSink;
					if (m_ConnectionPoint == null)
						Init();
					EventSink = new _FormEvents_SinkHelper();
					cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_FilterDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
			}
			remove {
				lock (this) {
					int count;
					int index;
					_FormEvents_SinkHelper EventSink;
					if (m_aEventSinkHelpers != null) {
						count = m_aEventSinkHelpers.Count;
						index = 0;
						for ( ; index < count; index ++) {
							EventSink = (_FormEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ( EventSink.m_FilterDelegate != null &&  EventSink.m_FilterDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
								// Only the remove that empties the list releases the connection
								// point; earlier Filter removals leave it in place.
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Only stores the container; no connection point is looked up and nothing is advised until
		/// the first add. The cast throws InvalidCastException when the object does not implement
		/// IConnectionPointContainer. A null container passes the cast and first fails when an add
		/// calls Init.
		/// </summary>
		public _FormEvents_EventProvider (Object container) {
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}
		/// <summary>
		/// Runs Finalize, then GC.SuppressFinalize, so the runtime does not also call this object's
		/// finalizer when the object is collected.
		/// </summary>
		public void Dispose () {
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
