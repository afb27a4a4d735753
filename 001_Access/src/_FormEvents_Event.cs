namespace Access{
	using System;
	using System.Runtime.InteropServices;
	
    /// <summary>
    /// The form's events as .NET events. The runtime creates the provider named in the attribute
    /// for a COM object cast to this interface; the provider advises one sink per added handler.
    /// </summary>
    [ComEventInterface(typeof(_FormEvents), typeof(_FormEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _FormEvents_Event {
        /// <summary>
        /// The example keeps its Load delegate in a variable, so the later -= passes the same
        /// instance that += added.
        /// </summary>
        event _FormEvents_LoadEventHandler Load;
        event _FormEvents_CurrentEventHandler Current;
        event _FormEvents_BeforeInsertEventHandler BeforeInsert;
        event _FormEvents_AfterInsertEventHandler AfterInsert;
        /// <summary>
        /// The handler type takes Cancel by reference as well. A value the handler assigns, like -1
        /// in the example, reaches the form, which reads it back from the array Fire returns.
        /// </summary>
        event _FormEvents_BeforeUpdateEventHandler BeforeUpdate;
        event _FormEvents_AfterUpdateEventHandler AfterUpdate;
        event _FormEvents_DeleteEventHandler Delete;
        event _FormEvents_BeforeDelConfirmEventHandler BeforeDelConfirm;
        event _FormEvents_AfterDelConfirmEventHandler AfterDelConfirm;
        event _FormEvents_OpenEventHandler Open;
        event _FormEvents_ResizeEventHandler Resize;
        event _FormEvents_UnloadEventHandler Unload;
        event _FormEvents_CloseEventHandler Close;
        event _FormEvents_ActivateEventHandler Activate;
        event _FormEvents_DeactivateEventHandler Deactivate;
        event _FormEvents_GotFocusEventHandler GotFocus;
        event _FormEvents_LostFocusEventHandler LostFocus;
        event _FormEvents_ClickEventHandler Click;
        event _FormEvents_DblClickEventHandler DblClick;
        event _FormEvents_MouseDownEventHandler MouseDown;
        event _FormEvents_MouseMoveEventHandler MouseMove;
        event _FormEvents_MouseUpEventHandler MouseUp;
        event _FormEvents_KeyDownEventHandler KeyDown;
        event _FormEvents_KeyPressEventHandler KeyPress;
        event _FormEvents_KeyUpEventHandler KeyUp;
        event _FormEvents_ErrorEventHandler Error;
        event _FormEvents_TimerEventHandler Timer;
        event _FormEvents_FilterEventHandler Filter;
        event _FormEvents_ApplyFilterEventHandler ApplyFilter;
        event _FormEvents_DirtyEventHandler Dirty;
        event _FormEvents_UndoEventHandler Undo;
        event _FormEvents_RecordExitEventHandler RecordExit;
        event _FormEvents_BeginBatchEditEventHandler BeginBatchEdit;
        event _FormEvents_UndoBatchEditEventHandler UndoBatchEdit;
        /// <summary>
        /// The transaction events pair a by-reference Cancel with a Connection object passed by
        /// value, so a handler can only answer through Cancel.
        /// </summary>
        event _FormEvents_BeforeBeginTransactionEventHandler BeforeBeginTransaction;
        event _FormEvents_AfterBeginTransactionEventHandler AfterBeginTransaction;
        event _FormEvents_BeforeCommitTransactionEventHandler BeforeCommitTransaction;
        event _FormEvents_AfterCommitTransactionEventHandler AfterCommitTransaction;
        event _FormEvents_RollbackTransactionEventHandler RollbackTransaction;
        event _FormEvents_OnConnectEventHandler OnConnect;
        event _FormEvents_OnDisconnectEventHandler OnDisconnect;
        event _FormEvents_PivotTableChangeEventHandler PivotTableChange;
        event _FormEvents_QueryEventHandler Query;
        event _FormEvents_BeforeQueryEventHandler BeforeQuery;
        event _FormEvents_SelectionChangeEventHandler SelectionChange;
        /// <summary>
        /// Unlike BeforeUpdate, this handler gets Cancel as a plain object and cannot return a
        /// value by assigning it.
        /// </summary>
        event _FormEvents_CommandBeforeExecuteEventHandler CommandBeforeExecute;
        event _FormEvents_CommandCheckedEventHandler CommandChecked;
        event _FormEvents_CommandEnabledEventHandler CommandEnabled;
        event _FormEvents_CommandExecuteEventHandler CommandExecute;
        event _FormEvents_DataSetChangeEventHandler DataSetChange;
        event _FormEvents_BeforeScreenTipEventHandler BeforeScreenTip;
        event _FormEvents_BeforeRenderEventHandler BeforeRender;
        event _FormEvents_AfterRenderEventHandler AfterRender;
        event _FormEvents_AfterFinalRenderEventHandler AfterFinalRender;
        event _FormEvents_AfterLayoutEventHandler AfterLayout;
        /// <summary>
        /// The wheel values arrive as plain bool and int, so nothing a handler does to them returns
        /// to the form.
        /// </summary>
        event _FormEvents_MouseWheelEventHandler MouseWheel;
        event _FormEvents_ViewChangeEventHandler ViewChange;
        /// <summary>
        /// The list mirrors _FormEvents one to one. A new member there needs a matching event here
        /// and a delegate field and method in _FormEvents_SinkHelper.
        /// </summary>
        event _FormEvents_DataChangeEventHandler DataChange;
    }
}
