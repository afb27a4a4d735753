/*
 * Receives the form's event calls as a _FormEvents sink and passes each one to a delegate kept in
 * a public field. The form calls every event on every advised sink, so each method first checks
 * its own field. A sink made for BeforeUpdate therefore ignores a Load call. m_dwCookie holds the
 * cookie the sink was advised under, and _FormEvents_EventProvider.Finalize passes it to Unadvise.
 * ClassInterfaceType.None means no class interface is generated, so COM reaches the object only
 * through _FormEvents.
 */
namespace Access{
	using System;
	using System.Runtime.InteropServices;
	
    /// <summary>
    /// Advised on the form's connection point for one added handler: only that event's delegate
    /// is set, the others stay null, and by-ref values go back to the form through the call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class _FormEvents_SinkHelper : _FormEvents {
        /// <summary>
        /// Must hold the exact value Advise gave. AccessForm.Unadvise throws a COMException with
        /// CONNECT_E_NOCONNECTION for a cookie it does not list. Each Advise there returns the next
        /// number, 1, 2 and so on, so the example's Load and BeforeUpdate sinks get 1 and 2.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Null unless this sink was made for a Load handler; while it is null, Load below does
        /// nothing.
        /// </summary>
        public _FormEvents_LoadEventHandler m_LoadDelegate;
        public _FormEvents_CurrentEventHandler m_CurrentDelegate;
        public _FormEvents_BeforeInsertEventHandler m_BeforeInsertDelegate;
        public _FormEvents_AfterInsertEventHandler m_AfterInsertDelegate;
        /// <summary>
        /// Set only on a sink made for a BeforeUpdate handler. Its delegate takes Cancel by
        /// reference, which is how the handler's value gets back through BeforeUpdate below.
        /// </summary>
        public _FormEvents_BeforeUpdateEventHandler m_BeforeUpdateDelegate;
        public _FormEvents_AfterUpdateEventHandler m_AfterUpdateDelegate;
        public _FormEvents_DeleteEventHandler m_DeleteDelegate;
        public _FormEvents_BeforeDelConfirmEventHandler m_BeforeDelConfirmDelegate;
        public _FormEvents_AfterDelConfirmEventHandler m_AfterDelConfirmDelegate;
        public _FormEvents_OpenEventHandler m_OpenDelegate;
        public _FormEvents_ResizeEventHandler m_ResizeDelegate;
        public _FormEvents_UnloadEventHandler m_UnloadDelegate;
        public _FormEvents_CloseEventHandler m_CloseDelegate;
        public _FormEvents_ActivateEventHandler m_ActivateDelegate;
        public _FormEvents_DeactivateEventHandler m_DeactivateDelegate;
        public _FormEvents_GotFocusEventHandler m_GotFocusDelegate;
        public _FormEvents_LostFocusEventHandler m_LostFocusDelegate;
        public _FormEvents_ClickEventHandler m_ClickDelegate;
        public _FormEvents_DblClickEventHandler m_DblClickDelegate;
        public _FormEvents_MouseDownEventHandler m_MouseDownDelegate;
        public _FormEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        public _FormEvents_MouseUpEventHandler m_MouseUpDelegate;
        public _FormEvents_KeyDownEventHandler m_KeyDownDelegate;
        public _FormEvents_KeyPressEventHandler m_KeyPressDelegate;
        public _FormEvents_KeyUpEventHandler m_KeyUpDelegate;
        public _FormEvents_ErrorEventHandler m_ErrorDelegate;
        public _FormEvents_TimerEventHandler m_TimerDelegate;
        public _FormEvents_FilterEventHandler m_FilterDelegate;
        public _FormEvents_ApplyFilterEventHandler m_ApplyFilterDelegate;
        public _FormEvents_DirtyEventHandler m_DirtyDelegate;
        public _FormEvents_UndoEventHandler m_UndoDelegate;
        public _FormEvents_RecordExitEventHandler m_RecordExitDelegate;
        public _FormEvents_BeginBatchEditEventHandler m_BeginBatchEditDelegate;
        public _FormEvents_UndoBatchEditEventHandler m_UndoBatchEditDelegate;
        public _FormEvents_BeforeBeginTransactionEventHandler m_BeforeBeginTransactionDelegate;
        public _FormEvents_AfterBeginTransactionEventHandler m_AfterBeginTransactionDelegate;
        public _FormEvents_BeforeCommitTransactionEventHandler m_BeforeCommitTransactionDelegate;
        public _FormEvents_AfterCommitTransactionEventHandler m_AfterCommitTransactionDelegate;
        public _FormEvents_RollbackTransactionEventHandler m_RollbackTransactionDelegate;
        public _FormEvents_OnConnectEventHandler m_OnConnectDelegate;
        public _FormEvents_OnDisconnectEventHandler m_OnDisconnectDelegate;
        public _FormEvents_PivotTableChangeEventHandler m_PivotTableChangeDelegate;
        public _FormEvents_QueryEventHandler m_QueryDelegate;
        public _FormEvents_BeforeQueryEventHandler m_BeforeQueryDelegate;
        public _FormEvents_SelectionChangeEventHandler m_SelectionChangeDelegate;
        /// <summary>
        /// Its handler type takes Command and Cancel as objects, matching the by-value parameters
        /// of CommandBeforeExecute.
        /// </summary>
        public _FormEvents_CommandBeforeExecuteEventHandler m_CommandBeforeExecuteDelegate;
        public _FormEvents_CommandCheckedEventHandler m_CommandCheckedDelegate;
        public _FormEvents_CommandEnabledEventHandler m_CommandEnabledDelegate;
        public _FormEvents_CommandExecuteEventHandler m_CommandExecuteDelegate;
        public _FormEvents_DataSetChangeEventHandler m_DataSetChangeDelegate;
        public _FormEvents_BeforeScreenTipEventHandler m_BeforeScreenTipDelegate;
        public _FormEvents_BeforeRenderEventHandler m_BeforeRenderDelegate;
        public _FormEvents_AfterRenderEventHandler m_AfterRenderDelegate;
        public _FormEvents_AfterFinalRenderEventHandler m_AfterFinalRenderDelegate;
        public _FormEvents_AfterLayoutEventHandler m_AfterLayoutDelegate;
        public _FormEvents_MouseWheelEventHandler m_MouseWheelDelegate;
        public _FormEvents_ViewChangeEventHandler m_ViewChangeDelegate;
        public _FormEvents_DataChangeEventHandler m_DataChangeDelegate;
        /// <summary>
        /// With the example's two sinks, form.Fire("Load") calls this on both in advise order. The
        /// Load sink prints its message, and the BeforeUpdate sink returns at once because its
        /// m_LoadDelegate is null.
        /// </summary>
        public void Load() {
            if (m_LoadDelegate != null)
                m_LoadDelegate();
        }
        public void Current() {
            if (m_CurrentDelegate != null)
                m_CurrentDelegate();
        }
        public void BeforeInsert(ref short Cancel) {
            if (m_BeforeInsertDelegate != null)
                m_BeforeInsertDelegate(ref Cancel);
        }
        public void AfterInsert() {
            if (m_AfterInsertDelegate != null)
                m_AfterInsertDelegate();
        }
        /// <summary>
        /// In the example, Fire("BeforeUpdate", (short)0) arrives with Cancel = 0 and the handler
        /// prints 0 and sets -1. Because Cancel is a ref parameter, reflection writes -1 back into
        /// the args array, so the form reads -1. With no delegate set, Cancel keeps what the form
        /// passed.
        /// </summary>
        public void BeforeUpdate(ref short Cancel) {
            if (m_BeforeUpdateDelegate != null)
                m_BeforeUpdateDelegate(ref Cancel);
        }
        public void AfterUpdate() {
            if (m_AfterUpdateDelegate != null)
                m_AfterUpdateDelegate();
        }
        public void Delete(ref short Cancel) {
            if (m_DeleteDelegate != null)
                m_DeleteDelegate(ref Cancel);
        }
        /// <summary>
        /// Both values go by reference in one call, so a handler can change Cancel and Response
        /// together and the form sees both.
        /// </summary>
        public void BeforeDelConfirm(ref short Cancel, ref short Response) {
            if (m_BeforeDelConfirmDelegate != null)
                m_BeforeDelConfirmDelegate(ref Cancel, ref Response);
        }
        public void AfterDelConfirm(ref short Status) {
            if (m_AfterDelConfirmDelegate != null)
                m_AfterDelConfirmDelegate(ref Status);
        }
        public void Open(ref short Cancel) {
            if (m_OpenDelegate != null)
                m_OpenDelegate(ref Cancel);
        }
        public void Resize() {
            if (m_ResizeDelegate != null)
                m_ResizeDelegate();
        }
        /// <summary>
        /// Same pattern as BeforeUpdate: whatever the handler leaves in Cancel is what the form
        /// reads after the call.
        /// </summary>
        public void Unload(ref short Cancel) {
            if (m_UnloadDelegate != null)
                m_UnloadDelegate(ref Cancel);
        }
        public void Close() {
            if (m_CloseDelegate != null)
                m_CloseDelegate();
        }
        public void Activate() {
            if (m_ActivateDelegate != null)
                m_ActivateDelegate();
        }
        public void Deactivate() {
            if (m_DeactivateDelegate != null)
                m_DeactivateDelegate();
        }
        public void GotFocus() {
            if (m_GotFocusDelegate != null)
                m_GotFocusDelegate();
        }
        public void LostFocus() {
            if (m_LostFocusDelegate != null)
                m_LostFocusDelegate();
        }
        public void Click() {
            if (m_ClickDelegate != null)
                m_ClickDelegate();
        }
        public void DblClick(ref short Cancel) {
            if (m_DblClickDelegate != null)
                m_DblClickDelegate(ref Cancel);
        }
        /// <summary>
        /// All four mouse values are by reference, so a handler can change even the coordinates the
        /// form gets back. When the delegate is null they return unchanged.
        /// </summary>
        public void MouseDown(ref short Button, ref short Shift, ref float X, ref float Y) {
            if (m_MouseDownDelegate != null)
                m_MouseDownDelegate(ref Button, ref Shift, ref X, ref Y);
        }
        public void MouseMove(ref short Button, ref short Shift, ref float X, ref float Y) {
            if (m_MouseMoveDelegate != null)
                m_MouseMoveDelegate(ref Button, ref Shift, ref X, ref Y);
        }
        public void MouseUp(ref short Button, ref short Shift, ref float X, ref float Y) {
            if (m_MouseUpDelegate != null)
                m_MouseUpDelegate(ref Button, ref Shift, ref X, ref Y);
        }
        /// <summary>
        /// KeyCode and Shift are both by reference, so a handler may replace the key code the form
        /// sees after the call.
        /// </summary>
        public void KeyDown(ref short KeyCode, ref short Shift) {
            if (m_KeyDownDelegate != null)
                m_KeyDownDelegate(ref KeyCode, ref Shift);
        }
        public void KeyPress(ref short KeyAscii) {
            if (m_KeyPressDelegate != null)
                m_KeyPressDelegate(ref KeyAscii);
        }
        public void KeyUp(ref short KeyCode, ref short Shift) {
            if (m_KeyUpDelegate != null)
                m_KeyUpDelegate(ref KeyCode, ref Shift);
        }
        /// <summary>
        /// DataErr and Response return to the form after the handler runs, and nothing here checks
        /// the values the handler writes.
        /// </summary>
        public void Error(ref short DataErr, ref short Response) {
            if (m_ErrorDelegate != null)
                m_ErrorDelegate(ref DataErr, ref Response);
        }
        public void Timer() {
            if (m_TimerDelegate != null)
                m_TimerDelegate();
        }
        public void Filter(ref short Cancel, ref short FilterType) {
            if (m_FilterDelegate != null)
                m_FilterDelegate(ref Cancel, ref FilterType);
        }
        public void ApplyFilter(ref short Cancel, ref short ApplyType) {
            if (m_ApplyFilterDelegate != null)
                m_ApplyFilterDelegate(ref Cancel, ref ApplyType);
        }
        public void Dirty(ref short Cancel) {
            if (m_DirtyDelegate != null)
                m_DirtyDelegate(ref Cancel);
        }
        public void Undo(ref short Cancel) {
            if (m_UndoDelegate != null)
                m_UndoDelegate(ref Cancel);
        }
        public void RecordExit(ref short Cancel) {
            if (m_RecordExitDelegate != null)
                m_RecordExitDelegate(ref Cancel);
        }
        public void BeginBatchEdit(ref short Cancel) {
            if (m_BeginBatchEditDelegate != null)
                m_BeginBatchEditDelegate(ref Cancel);
        }
        public void UndoBatchEdit(ref short Cancel) {
            if (m_UndoBatchEditDelegate != null)
                m_UndoBatchEditDelegate(ref Cancel);
        }
        /// <summary>
        /// Mixes a by-reference Cancel with a by-value Connection; only Cancel can return a changed
        /// value.
        /// </summary>
        public void BeforeBeginTransaction(ref short Cancel, object Connection) {
            if (m_BeforeBeginTransactionDelegate != null)
                m_BeforeBeginTransactionDelegate(ref Cancel, Connection);
        }
        public void AfterBeginTransaction(object Connection) {
            if (m_AfterBeginTransactionDelegate != null)
                m_AfterBeginTransactionDelegate(Connection);
        }
        public void BeforeCommitTransaction(ref short Cancel, object Connection) {
            if (m_BeforeCommitTransactionDelegate != null)
                m_BeforeCommitTransactionDelegate(ref Cancel, Connection);
        }
        public void AfterCommitTransaction(object Connection) {
            if (m_AfterCommitTransactionDelegate != null)
                m_AfterCommitTransactionDelegate(Connection);
        }
        public void RollbackTransaction(object Connection) {
            if (m_RollbackTransactionDelegate != null)
                m_RollbackTransactionDelegate(Connection);
        }
        public void OnConnect() {
            if (m_OnConnectDelegate != null)
                m_OnConnectDelegate();
        }
        public void OnDisconnect() {
            if (m_OnDisconnectDelegate != null)
                m_OnDisconnectDelegate();
        }
        /// <summary>
        /// Reason is a plain int copy, so the handler can read it but return nothing through it.
        /// </summary>
        public void PivotTableChange(int Reason) {
            if (m_PivotTableChangeDelegate != null)
                m_PivotTableChangeDelegate(Reason);
        }
        public void Query() {
            if (m_QueryDelegate != null)
                m_QueryDelegate();
        }
        public void BeforeQuery() {
            if (m_BeforeQueryDelegate != null)
                m_BeforeQueryDelegate();
        }
        public void SelectionChange() {
            if (m_SelectionChangeDelegate != null)
                m_SelectionChangeDelegate();
        }
        /// <summary>
        /// Cancel arrives as an object by value, so reassigning it in a handler changes nothing the
        /// form sees. The handler can only act on the object it was given.
        /// </summary>
        public void CommandBeforeExecute(object Command, object Cancel) {
            if (m_CommandBeforeExecuteDelegate != null)
                m_CommandBeforeExecuteDelegate(Command, Cancel);
        }
        public void CommandChecked(object Command, object Checked) {
            if (m_CommandCheckedDelegate != null)
                m_CommandCheckedDelegate(Command, Checked);
        }
        public void CommandEnabled(object Command, object Enabled) {
            if (m_CommandEnabledDelegate != null)
                m_CommandEnabledDelegate(Command, Enabled);
        }
        public void CommandExecute(object Command) {
            if (m_CommandExecuteDelegate != null)
                m_CommandExecuteDelegate(Command);
        }
        public void DataSetChange() {
            if (m_DataSetChangeDelegate != null)
                m_DataSetChangeDelegate();
        }
        public void BeforeScreenTip(object ScreenTipText, object SourceObject) {
            if (m_BeforeScreenTipDelegate != null)
                m_BeforeScreenTipDelegate(ScreenTipText, SourceObject);
        }
        /// <summary>
        /// drawObject, chartObject and Cancel are forwarded as the same references the form passed,
        /// with no by-reference return path.
        /// </summary>
        public void BeforeRender(object drawObject, object chartObject, object Cancel) {
            if (m_BeforeRenderDelegate != null)
                m_BeforeRenderDelegate(drawObject, chartObject, Cancel);
        }
        public void AfterRender(object drawObject, object chartObject) {
            if (m_AfterRenderDelegate != null)
                m_AfterRenderDelegate(drawObject, chartObject);
        }
        public void AfterFinalRender(object drawObject) {
            if (m_AfterFinalRenderDelegate != null)
                m_AfterFinalRenderDelegate(drawObject);
        }
        public void AfterLayout(object drawObject) {
            if (m_AfterLayoutDelegate != null)
                m_AfterLayoutDelegate(drawObject);
        }
        /// <summary>
        /// Page and Count are plain values; the handler gets copies and can hand nothing back
        /// through them.
        /// </summary>
        public void MouseWheel(bool Page, int Count) {
            if (m_MouseWheelDelegate != null)
                m_MouseWheelDelegate(Page, Count);
        }
        public void ViewChange(int Reason) {
            if (m_ViewChangeDelegate != null)
                m_ViewChangeDelegate(Reason);
        }
        public void DataChange(int Reason) {
            if (m_DataChangeDelegate != null)
                m_DataChangeDelegate(Reason);
        }
    }
}
