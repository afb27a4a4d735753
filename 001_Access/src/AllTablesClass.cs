/*
 * Lets managed code create a COM coclass, identified by its GUID, and walk it with foreach; there
 * are no managed bodies, so each call goes through the runtime to the COM object.
 */
namespace Access{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	
    
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so members are reached through
    /// AllObjects and AllTables, and FCanCreate allows creation with new.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("08F6C81B-3CFD-11D1-98BC-006008197D41")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AllTablesClass : AllObjects, AllTables, System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the COM new-enum id; the custom marshaler wraps the returned IEnumVARIANT
        /// as an IEnumerator, which is what foreach consumes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Hidden from type browsers; passes a dispatch id to the COM object and returns its
        /// boolean reply.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(2448)]
        public virtual extern bool IsMemberSafe([System.Runtime.InteropServices.InAttribute()] int dispid);
    }
}
