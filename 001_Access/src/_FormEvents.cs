namespace Access{
	using System;
	using System.Runtime.InteropServices;
	
    /// <summary>
    /// The form's source interface: Access calls these members by dispatch id on every sink
    /// advised on the form's connection point for this interface id.
    /// </summary>
    [ComImport()]
    [Guid("331FDCFB-CF31-11CD-8701-00AA003F0F07")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _FormEvents {
        /// <summary>
        /// Each member binds by its own id, so the order of declaration means nothing. Load (2067)
        /// is listed before Current (2058), and the example's form.Fire("Load") reaches the sink's
        /// Load by name.
        /// </summary>
        [DispId(2067)]
        void Load();
        [DispId(2058)]
        void Current();
        [DispId(2059)]
        void BeforeInsert(ref short Cancel);
        [DispId(2060)]
        void AfterInsert();
        /// <summary>
        /// Cancel is by reference so a handler's value returns to the caller. In the example the
        /// handler sets -1, and Fire hands back -1 in its array.
        /// </summary>
        [DispId(2061)]
        void BeforeUpdate(ref short Cancel);
        [DispId(2062)]
        void AfterUpdate();
        [DispId(2063)]
        void Delete(ref short Cancel);
        [DispId(2064)]
        void BeforeDelConfirm(ref short Cancel, ref short Response);
        [DispId(2065)]
        void AfterDelConfirm(ref short Status);
        [DispId(2066)]
        void Open(ref short Cancel);
        [DispId(2068)]
        void Resize();
        [DispId(2069)]
        void Unload(ref short Cancel);
        [DispId(2070)]
        void Close();
        [DispId(2071)]
        void Activate();
        [DispId(2072)]
        void Deactivate();
        [DispId(2073)]
        void GotFocus();
        [DispId(2074)]
        void LostFocus();
        /// <summary>
        /// The click, mouse and key members use negative ids, a separate range from the 20xx ids of
        /// the other events.
        /// </summary>
        [DispId(-600)]
        void Click();
        [DispId(-601)]
        void DblClick(ref short Cancel);
        [DispId(-605)]
        void MouseDown(ref short Button, ref short Shift, ref float X, ref float Y);
        [DispId(-606)]
        void MouseMove(ref short Button, ref short Shift, ref float X, ref float Y);
        [DispId(-607)]
        void MouseUp(ref short Button, ref short Shift, ref float X, ref float Y);
        [DispId(-602)]
        void KeyDown(ref short KeyCode, ref short Shift);
        [DispId(-603)]
        void KeyPress(ref short KeyAscii);
        [DispId(-604)]
        void KeyUp(ref short KeyCode, ref short Shift);
        [DispId(2083)]
        void Error(ref short DataErr, ref short Response);
        [DispId(2084)]
        void Timer();
        [DispId(2155)]
        void Filter(ref short Cancel, ref short FilterType);
        [DispId(2156)]
        void ApplyFilter(ref short Cancel, ref short ApplyType);
        [DispId(2205)]
        void Dirty(ref short Cancel);
        [DispId(2145)]
        void Undo(ref short Cancel);
        [DispId(2334)]
        void RecordExit(ref short Cancel);
        [DispId(2369)]
        void BeginBatchEdit(ref short Cancel);
        [DispId(2370)]
        void UndoBatchEdit(ref short Cancel);
        /// <summary>
        /// Connection goes by value and Cancel by reference, so only Cancel can carry a result
        /// back.
        /// </summary>
        [DispId(2371)]
        void BeforeBeginTransaction(ref short Cancel, object Connection);
        [DispId(2372)]
        void AfterBeginTransaction(object Connection);
        [DispId(2373)]
        void BeforeCommitTransaction(ref short Cancel, object Connection);
        [DispId(2374)]
        void AfterCommitTransaction(object Connection);
        [DispId(2375)]
        void RollbackTransaction(object Connection);
        [DispId(2383)]
        void OnConnect();
        [DispId(2384)]
        void OnDisconnect();
        [DispId(2385)]
        void PivotTableChange(int Reason);
        [DispId(2386)]
        void Query();
        [DispId(2387)]
        void BeforeQuery();
        [DispId(2388)]
        void SelectionChange();
        /// <summary>
        /// Cancel here is an object passed by value, not a ref short. Assigning the parameter in a
        /// handler returns nothing; only changes made through the object it refers to can reach the
        /// form.
        /// </summary>
        [DispId(2389)]
        void CommandBeforeExecute(object Command, object Cancel);
        [DispId(2390)]
        void CommandChecked(object Command, object Checked);
        [DispId(2391)]
        void CommandEnabled(object Command, object Enabled);
        [DispId(2392)]
        void CommandExecute(object Command);
        [DispId(2394)]
        void DataSetChange();
        [DispId(2395)]
        void BeforeScreenTip(object ScreenTipText, object SourceObject);
        /// <summary>
        /// These ids are out of declaration order (2399, 2397, 2396, 2398). Each member binds by
        /// its own DispId, so reordering them changes nothing.
        /// </summary>
        [DispId(2399)]
        void BeforeRender(object drawObject, object chartObject, object Cancel);
        [DispId(2397)]
        void AfterRender(object drawObject, object chartObject);
        [DispId(2396)]
        void AfterFinalRender(object drawObject);
        [DispId(2398)]
        void AfterLayout(object drawObject);
        [DispId(2401)]
        void MouseWheel(bool Page, int Count);
        [DispId(2402)]
        void ViewChange(int Reason);
        [DispId(2403)]
        void DataChange(int Reason);
    }
}
