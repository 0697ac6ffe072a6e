/*
 * Declares the managed bindings for a COM component that compares files and directories. Calls go
 * one way through the dispatch interface _DCompareFilesX and the coclass CompareFilesXClass, whose
 * extern members the runtime forwards to the native object by DispId. Callbacks come back the
 * other way through the _DCompareFilesXEvents interface. _DCompareFilesXEvents_SinkHelper
 * implements that interface and hands each callback to a public delegate field. Results are read
 * back through indexed getters such as DirCompareResultsGet and FileCompareResultsGet.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace COMPAREFILESXLib {

/// <summary>
/// With ClassInterfaceType.None the helper exposes only _DCompareFilesXEvents to COM. Each callback
/// method checks its own delegate and does nothing when that delegate is null, so an event with no
/// handler attached is silently dropped.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
public sealed class _DCompareFilesXEvents_SinkHelper : _DCompareFilesXEvents {
	/// <summary>
	/// There is one public delegate field per event method, and any of them may be null. Assigning
	/// a field is the only way a handler receives that event.
	/// </summary>
	public _DCompareFilesXEvents_FileCompareCompletedEventHandler m_FileCompareCompletedDelegate;

	public _DCompareFilesXEvents_FileCompareStartedEventHandler m_FileCompareStartedDelegate;

	public _DCompareFilesXEvents_DirCompareStartedEventHandler m_DirCompareStartedDelegate;

	public _DCompareFilesXEvents_OnErrorEventHandler m_OnErrorDelegate;

	public _DCompareFilesXEvents_DirCompareCompletedEventHandler m_DirCompareCompletedDelegate;

	/// <summary>
	/// The integer cookie starts at 0 in the constructor.
	/// </summary>
	public int m_dwCookie;

	/// <summary>
	/// The component's CompareResult is forwarded unchanged to the handler.
	/// </summary>
	public void FileCompareCompleted(int CompareResult) {
		if (m_FileCompareCompletedDelegate  !=  null)  {
			m_FileCompareCompletedDelegate(CompareResult);
		}
	}

	public void FileCompareStarted() {
		if (m_FileCompareStartedDelegate  !=  null)  {
			m_FileCompareStartedDelegate();
		}
	}

	public void DirCompareStarted() {
		if (m_DirCompareStartedDelegate  !=  null)  {
			m_DirCompareStartedDelegate();
		}
	}

	/// <summary>
	/// ErrorString is passed by ref, so a string the handler assigns becomes the value the caller
	/// of OnError sees after the call returns.
	/// </summary>
	public void OnError(int ErrorCode, ref string ErrorString) {
		if (m_OnErrorDelegate  !=  null)  {
			m_OnErrorDelegate(ErrorCode, ref  ErrorString);
		}
	}

	public void DirCompareCompleted() {
		if (m_DirCompareCompletedDelegate  !=  null)  {
			m_DirCompareCompletedDelegate();
		}
	}

	/// <summary>
	/// The constructor is internal, so only code in this assembly can create the helper. It starts
	/// with every delegate null, which means every event is ignored until a field is set.
	/// </summary>
	internal _DCompareFilesXEvents_SinkHelper() {
		m_dwCookie=0;
		m_FileCompareCompletedDelegate=null;
		m_FileCompareStartedDelegate=null;
		m_DirCompareStartedDelegate=null;
		m_OnErrorDelegate=null;
		m_DirCompareCompletedDelegate=null;
	}
 }

/// <summary>
/// The interface is declared InterfaceIsIDispatch, so each call goes through IDispatch by its
/// DispId rather than by its position in a vtable. Reordering these members is harmless, but
/// changing a DispId sends the call to a different member of the component.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
[Guid("1094B086-D29F-11D4-9BC6-00008636AA81"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface _DCompareFilesX {
	/// <summary>
	/// Starts a directory comparison and returns a bool.
	/// </summary>
	[DispId(32), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
	bool DirCompareBegin();
	[PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(33)]
	void DirCompareAbort();
	/// <summary>
	/// Fills the ten ref arguments for the entry at ResultIndex. The three strings travel as BSTRs
	/// in both directions, and the six difference values come back as ints rather than bools.
	/// </summary>
	[DispId(34), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	bool DirCompareResultsGet(int ResultIndex, [MarshalAs(UnmanagedType.BStr)] ref string FileName, [MarshalAs(UnmanagedType.BStr)] ref string DirMaster, [MarshalAs(UnmanagedType.BStr)] ref string DirSource, ref int IsFile, ref int OnlyInSource, ref int OnlyInMaster, ref int SizeDifferent, ref int DateDifferent, ref int ContentDifferent);
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(35)]
	bool FileCompareBegin();
	[PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(36)]
	void FileCompareAbort();
	[DispId(37), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
	bool DirSaveDataToTabFile([MarshalAs(UnmanagedType.BStr)] string FileName);
	/// <summary>
	/// Returns an int count, in contrast to the bool that most other members here return.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(38)]
	int FileCompareResultsCount();
	/// <summary>
	/// Fills ChangeType together with start and end positions on both the master side and the
	/// source side for the entry at ResultIndex.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(39)]
	bool FileCompareResultsGet(int ResultIndex, ref int ChangeType, ref int MasterStart, ref int MasterEnd, ref int SourceStart, ref int SourceEnd);
	[PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(40)]
	bool FileCompareBeginSynchronous();
	[PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(41)]
	int FileCompareCreateReport([MarshalAs(UnmanagedType.BStr)] string TargetFile, int Format, int Style);
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(42)]
	bool AlignmentChangeAdd(int ChangeType, int LineStart, int LineEnd, int NumLines);
	[DispId(43), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	bool AlignmentChangeClear();
	[DispId(44), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	bool AlignmentChangeUndo();
	/// <summary>
	/// DispId -552 is the standard ActiveX DISPID_ABOUTBOX.
	/// </summary>
	[DispId(-552), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
	void AboutBox();
}

/// <summary>
/// This events interface is the one the sink helper implements. Its DispIds 1 to 5 identify which
/// callback the component is raising, so they must not change.
/// </summary>
[ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("1094B087-D29F-11D4-9BC6-00008636AA81")]
public interface _DCompareFilesXEvents {
	[DispId(1), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	void DirCompareCompleted();
	[DispId(2), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	void OnError(int ErrorCode, [MarshalAs(UnmanagedType.BStr)] ref string ErrorString);
	[DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
	void DirCompareStarted();
	[DispId(4), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	void FileCompareStarted();
	[DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
	void FileCompareCompleted(int CompareResult);
}

/// <summary>
/// The delegates are hidden from COM with ComVisible(false). Each one mirrors the signature of one
/// event method so the sink helper can forward arguments directly.
/// </summary>
[ComVisible(false)]
public delegate void _DCompareFilesXEvents_DirCompareCompletedEventHandler();

[ComVisible(false)]
public delegate void _DCompareFilesXEvents_DirCompareStartedEventHandler();

[ComVisible(false)]
public delegate void _DCompareFilesXEvents_FileCompareCompletedEventHandler(int CompareResult);

[ComVisible(false)]
public delegate void _DCompareFilesXEvents_FileCompareStartedEventHandler();

/// <summary>
/// The ref and BStr marshaling match the OnError event method, which lets a handler return a
/// replacement ErrorString.
/// </summary>
[ComVisible(false)]
public delegate void _DCompareFilesXEvents_OnErrorEventHandler(int ErrorCode, [MarshalAs(UnmanagedType.BStr)] ref string ErrorString);

[Guid("1094B088-D29F-11D4-9BC6-00008636AA81"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("COMPAREFILESXLib._DCompareFilesXEvents\0\0"), ComImport]
public partial class CompareFilesXClass : _DCompareFilesX, CompareFilesX, _DCompareFilesXEvents_Event {
	/// <summary>
	/// Every member is extern with InternalCall and Runtime code type, so the runtime supplies the
	/// body and forwards the call to the COM object. The DispIds repeat those of _DCompareFilesX,
	/// so calls through the class and through the interface reach the same member of the component.
	/// </summary>
	[DispId(32), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
	public virtual extern bool DirCompareBegin();
	[PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(33)]
	public virtual extern void DirCompareAbort();
	[DispId(34), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	public virtual extern bool DirCompareResultsGet(int ResultIndex, [MarshalAs(UnmanagedType.BStr)] ref string FileName, [MarshalAs(UnmanagedType.BStr)] ref string DirMaster, [MarshalAs(UnmanagedType.BStr)] ref string DirSource, ref int IsFile, ref int OnlyInSource, ref int OnlyInMaster, ref int SizeDifferent, ref int DateDifferent, ref int ContentDifferent);
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(35)]
	public virtual extern bool FileCompareBegin();
	[PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(36)]
	public virtual extern void FileCompareAbort();
	[DispId(37), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
	public virtual extern bool DirSaveDataToTabFile([MarshalAs(UnmanagedType.BStr)] string FileName);
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(38)]
	public virtual extern int FileCompareResultsCount();
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(39)]
	public virtual extern bool FileCompareResultsGet(int ResultIndex, ref int ChangeType, ref int MasterStart, ref int MasterEnd, ref int SourceStart, ref int SourceEnd);
	[PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(40)]
	public virtual extern bool FileCompareBeginSynchronous();
	[PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(41)]
	public virtual extern int FileCompareCreateReport([MarshalAs(UnmanagedType.BStr)] string TargetFile, int Format, int Style);
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(42)]
	public virtual extern bool AlignmentChangeAdd(int ChangeType, int LineStart, int LineEnd, int NumLines);
	[DispId(43), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	public virtual extern bool AlignmentChangeClear();
	[DispId(44), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	public virtual extern bool AlignmentChangeUndo();
	[DispId(-552), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
	public virtual extern void AboutBox();
}

/// <summary>
/// Values rise from Idle at 0 to TimeCritical at 4, so comparing two members numerically gives
/// their priority order.
/// </summary>
public enum ThreadPriorities {
	Idle=0,
	Lowest=1,
	Normal=2,
	Highest=3,
	TimeCritical=4
}}
