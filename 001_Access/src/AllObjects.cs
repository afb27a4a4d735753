namespace Access{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	
    /// <summary>
    /// Default interface of the tables and views collections. Only the members the classes
    /// implement are declared, so it is a dispatch interface: calls go by DispId, not by slot.
    /// </summary>
    [ComImport()]
    [Guid("DDBD4001-44D5-11D1-98C0-006008197D41")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface AllObjects : IEnumerable {
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        
        [DispId(2448)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        bool IsMemberSafe([In()] int dispid);
    }
    
    /// <summary>
    /// Coclass interface: "new AllTables()" creates AllTablesClass.
    /// </summary>
    [ComImport()]
    [Guid("DDBD4001-44D5-11D1-98C0-006008197D41")]
    [CoClass(typeof(AllTablesClass))]
    public interface AllTables : AllObjects {
    }
    
    /// <summary>
    /// Coclass interface: "new AllViews()" creates AllViewsClass.
    /// </summary>
    [ComImport()]
    [Guid("DDBD4001-44D5-11D1-98C0-006008197D41")]
    [CoClass(typeof(AllViewsClass))]
    public interface AllViews : AllObjects {
    }
}
