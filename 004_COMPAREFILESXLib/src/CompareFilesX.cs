using System.Runtime.InteropServices;
namespace COMPAREFILESXLib {

/// <summary>
/// The coclass interface of the control: the dispatch interface together with its events.
/// </summary>
[Guid("1094B086-D29F-11D4-9BC6-00008636AA81"), CoClass(typeof(CompareFilesXClass)), ComImport]
public interface CompareFilesX : _DCompareFilesX, _DCompareFilesXEvents_Event {
}

/// <summary>
/// The managed side of _DCompareFilesXEvents: one event a method of the source interface.
/// </summary>
[ComVisible(false), ComEventInterface(typeof(_DCompareFilesXEvents), typeof(_DCompareFilesXEvents_SinkHelper))]
public interface _DCompareFilesXEvents_Event {
	event _DCompareFilesXEvents_DirCompareCompletedEventHandler DirCompareCompleted;
	event _DCompareFilesXEvents_OnErrorEventHandler OnError;
	event _DCompareFilesXEvents_DirCompareStartedEventHandler DirCompareStarted;
	event _DCompareFilesXEvents_FileCompareStartedEventHandler FileCompareStarted;
	event _DCompareFilesXEvents_FileCompareCompletedEventHandler FileCompareCompleted;
}
}

namespace COMPAREFILESXLib {
/// <summary>
/// The events the coclass sources, bound through its connection point.
/// </summary>
public partial class CompareFilesXClass {
	public virtual extern event _DCompareFilesXEvents_DirCompareCompletedEventHandler DirCompareCompleted;
	public virtual extern event _DCompareFilesXEvents_OnErrorEventHandler OnError;
	public virtual extern event _DCompareFilesXEvents_DirCompareStartedEventHandler DirCompareStarted;
	public virtual extern event _DCompareFilesXEvents_FileCompareStartedEventHandler FileCompareStarted;
	public virtual extern event _DCompareFilesXEvents_FileCompareCompletedEventHandler FileCompareCompleted;
}
}
