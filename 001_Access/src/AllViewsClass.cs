/*
 * Wraps a creatable COM coclass, found by its GUID, as a managed class that can be enumerated; the
 * extern members have no managed code and every call is forwarded to the COM object.
 */
namespace Access{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	
    
    /// <summary>
    /// No class interface is generated here, so callers use the AllObjects and AllViews interfaces,
    /// and FCanCreate marks the coclass as creatable.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("08F6C81E-3CFD-11D1-98BC-006008197D41")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AllViewsClass : AllObjects, AllViews, System.Collections.IEnumerable {
        
        /// <summary>
        /// The COM new-enum id (-4) plus the enumerator marshaler turn the COM IEnumVARIANT into an
        /// IEnumerator, so foreach over this collection works.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Hidden member that hands a dispatch id to the COM object and returns the bool it
        /// reports.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(2448)]
        public virtual extern bool IsMemberSafe([System.Runtime.InteropServices.InAttribute()] int dispid);
    }
}
