// Stand-in for the "stdole" OLE automation types that no registry serves: the picture object that
// MSForms controls hand out. Its GUID is the picture dispinterface's, as ObroVik.MSO's own
// IPictureDisp declares it, because the library asks OleCreatePictureIndirect for typeof(StdPicture).GUID.
using System.Runtime.InteropServices;

namespace stdole
{
	[ComImport, Guid("7BF80981-BF32-101A-8BBB-00AA00300CAB")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface StdPicture
	{
		[DispId(0)]
		int Handle { [DispId(0)] get; }
	}
}
