// A stand-in for HelixProducerLib, the interop library of the producer's ActiveX control.
// The real one is generated from the control's type library on Windows; the control, COM and
// ActiveX hosting don't exist on these machines. It holds only what AxHelixProducerLib uses,
// and does no work of its own.
namespace HelixProducerLib
{
	using System;

	public enum eProducerCrtlEventType { }
	public enum eLogCategory { }
	public enum ePreviewType { }

	/// <summary>
	/// The objects that the control hands to its events. AxHelixProducerLib passes them on untouched.
	/// </summary>
	public class DisplayInfo { }
	public class PrefilterVideoCropSettings { }
	public class HelixProducerSourceProperties { }
	public class HelixProducerStats { }
	public class ValidationReturn { }

	/// <summary>
	/// The control's event interface, which AxHelixProducerEventMulticaster implements.
	/// </summary>
	public interface _IProducerCtrlEvents
	{
		void OnJobStarted();
		void OnJobDone();
		void OnEvent(eProducerCrtlEventType eEventType, string bstrEventXMLInfo, string bstrMoreInfo);
		void OnLogMessage(int lMessageNumber, string bstrMessageString, DateTime timeStamp, eLogCategory eLogCategory);
		void OnProgress(eProducerCrtlEventType eEventType, int lPercentProgress, double lfTimeInSeconds, string bstrProgressXMLInfo);
		void OnInputSeek(ePreviewType eVideoType, double previewTimeInSeconds, bool bLastSample);
		void OnSizeScaleChanged(DisplayInfo displayInfo);
		void OnPrefilterVideoCropChanged(PrefilterVideoCropSettings cropSettings);
		void OnSourceChanged(HelixProducerSourceProperties sourceProperties);
		void OnJobStatisticsUpdated(HelixProducerStats pStatistics);
		void OnSettingsAdvisorMessages(ValidationReturn @return);
	}

	/// <summary>
	/// The control's class. AxHelixProducer takes its class id from it.
	/// </summary>
	public class HelixProducerClass { }
}
