namespace AxHelixProducerLib
{
    using System;
    using System.ComponentModel.Design;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.ComponentModel.Design.Serialization;

	/// <summary>
	/// An individual job progress event. All values not renamed have the same name as in the .idl file.
	/// </summary>
	public class _IProducerCtrlEvents_OnEventEvent
	{
		public HelixProducerLib.eProducerCrtlEventType eEventType;
		public string bstrEventXMLInfo;
		public string bstrMoreInfo;
		public _IProducerCtrlEvents_OnEventEvent(
       		HelixProducerLib.eProducerCrtlEventType eEventType,
       		string bstrEventXMLInfo,
       		string bstrMoreInfo)
       	{
       		// Stored as given. No value is validated or defaulted, so empty or null text reaches
       		// subscribers as it arrived.
       		this.eEventType = eEventType;
       		this.bstrEventXMLInfo = bstrEventXMLInfo;
       		this.bstrMoreInfo = bstrMoreInfo;
       	}
	}
	/// <summary>
	/// A log message event. All values not renamed have the same name as in the .idl file.
	/// </summary>
	public class _IProducerCtrlEvents_OnLogMessageEvent
	{
		public int lMessageNumber;
		public string bstrMessageString;
		public DateTime timeStamp;
		public HelixProducerLib.eLogCategory eLogCategory;
		public _IProducerCtrlEvents_OnLogMessageEvent(
       		int lMessageNumber,
       		string bstrMessageString,
       		DateTime timeStamp,
       		HelixProducerLib.eLogCategory eLogCategory)
       	{
       		this.lMessageNumber = lMessageNumber;
       		this.bstrMessageString = bstrMessageString;
       		this.timeStamp = timeStamp;
       		this.eLogCategory = eLogCategory;
       	}
	}
	/// <summary>
	/// Generic progress Event. All values not renamed have the same name as in the .idl file.
	/// </summary>
	public class _IProducerCtrlEvents_OnProgressEvent
	{
		public HelixProducerLib.eProducerCrtlEventType eEventType;
		public int lPercentProgress;
		public double lfTimeInSeconds;
		public string bstrProgressXMLInfo;
		public _IProducerCtrlEvents_OnProgressEvent(
       		HelixProducerLib.eProducerCrtlEventType eEventType,
       		int lPercentProgress,
       		double lfTimeInSeconds,
       		string bstrProgressXMLInfo)
       	{
       		this.eEventType = eEventType;
       		this.lPercentProgress = lPercentProgress;
       		this.lfTimeInSeconds = lfTimeInSeconds;
       		this.bstrProgressXMLInfo = bstrProgressXMLInfo;
       	}
	}
	/// <summary>
	/// A token of the current input time. All values not renamed have the same name as in the .idl file.
	/// </summary>
	public class _IProducerCtrlEvents_OnInputSeekEvent
	{
		public HelixProducerLib.ePreviewType eVideoType;
		public double previewTimeInSeconds;
		public bool bLastSample;
		public _IProducerCtrlEvents_OnInputSeekEvent(
       		HelixProducerLib.ePreviewType eVideoType,
       		double previewTimeInSeconds,
       		bool bLastSample)
       	{
       		this.eVideoType = eVideoType;
       		this.previewTimeInSeconds = previewTimeInSeconds;
       		this.bLastSample = bLastSample;
       	}
	}
	/// <summary>
	/// A "size scale changed" event. All values not renamed have the same name as in the .idl file.
	/// </summary>
	public class _IProducerCtrlEvents_OnSizeScaleChangedEvent
	{
		public HelixProducerLib.DisplayInfo displayInfo;
		public _IProducerCtrlEvents_OnSizeScaleChangedEvent(
       		HelixProducerLib.DisplayInfo displayInfo)
       	{
       		this.displayInfo = displayInfo;
       	}
	}
	/// <summary>
	/// A "crop changed" event. All values not renamed have the same name as in the .idl file.
	/// </summary>
	public class _IProducerCtrlEvents_OnPrefilterVideoCropChangedEvent
	{
		public HelixProducerLib.PrefilterVideoCropSettings cropSettings;
		public _IProducerCtrlEvents_OnPrefilterVideoCropChangedEvent(
       		HelixProducerLib.PrefilterVideoCropSettings cropSettings)
       	{
       		this.cropSettings = cropSettings;
       	}
	}
	/// <summary>
	/// A "source changed" event. All values not renamed have the same name as in the .idl file.
	/// </summary>
	public class _IProducerCtrlEvents_OnSourceChangedEvent
	{
		public HelixProducerLib.HelixProducerSourceProperties sourceProperties;
		public _IProducerCtrlEvents_OnSourceChangedEvent(
       		HelixProducerLib.HelixProducerSourceProperties sourceProperties)
       	{
       		this.sourceProperties = sourceProperties;
       	}
	}
	/// <summary>
	/// A "new statistics" event. All values not renamed have the same name as in the .idl file.
	/// </summary>
	public class _IProducerCtrlEvents_OnJobStatisticsUpdatedEvent
	{
		public HelixProducerLib.HelixProducerStats pStatistics;
		public _IProducerCtrlEvents_OnJobStatisticsUpdatedEvent(
       		HelixProducerLib.HelixProducerStats pStatistics)
       	{
       		this.pStatistics = pStatistics;
       	}
	}
	/// <summary>
	/// A "settings advisor" message event. All values not renamed have the same name as in the .idl file.
	/// </summary>
	public class _IProducerCtrlEvents_OnSettingsAdvisorMessagesEvent
	{
		/// <summary>
		/// The @ prefix lets the field keep the name "return", which is a C# keyword.
		/// </summary>
		public HelixProducerLib.ValidationReturn @return;
		public _IProducerCtrlEvents_OnSettingsAdvisorMessagesEvent(
       		HelixProducerLib.ValidationReturn @return)
       	{
       		this.@return = @return;
       	}
	}
	
	/// <summary>
	/// Each delegate receives the host control as sender. It also receives the typed object built
	/// by the matching handler in AxHelixProducerEventMulticaster.
	/// </summary>
	public delegate void _IProducerCtrlEvents_OnEventEventHandler(object sender, _IProducerCtrlEvents_OnEventEvent e);
	public delegate void _IProducerCtrlEvents_OnLogMessageEventHandler(object sender, _IProducerCtrlEvents_OnLogMessageEvent e);
	public delegate void _IProducerCtrlEvents_OnProgressEventHandler(object sender, _IProducerCtrlEvents_OnProgressEvent e);
	public delegate void _IProducerCtrlEvents_OnInputSeekEventHandler(object sender, _IProducerCtrlEvents_OnInputSeekEvent e);
	public delegate void _IProducerCtrlEvents_OnSizeScaleChangedEventHandler(object sender, _IProducerCtrlEvents_OnSizeScaleChangedEvent e);
	public delegate void _IProducerCtrlEvents_OnPrefilterVideoCropChangedEventHandler(object sender, _IProducerCtrlEvents_OnPrefilterVideoCropChangedEvent e);
	public delegate void _IProducerCtrlEvents_OnSourceChangedEventHandler(object sender, _IProducerCtrlEvents_OnSourceChangedEvent e);
	public delegate void _IProducerCtrlEvents_OnJobStatisticsUpdatedEventHandler(object sender, _IProducerCtrlEvents_OnJobStatisticsUpdatedEvent e);
	public delegate void _IProducerCtrlEvents_OnSettingsAdvisorMessagesEventHandler(object sender, _IProducerCtrlEvents_OnSettingsAdvisorMessagesEvent e);

	/// <summary>
	/// An ActiveX control event wrapper for the producer.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxHelixProducerEventMulticaster : 
		HelixProducerLib._IProducerCtrlEvents
	{
	
		/// <summary>
		/// The host control that receives every forwarded notification. It is never checked for
		/// null, so a multicaster built without one throws NullReferenceException on the first
		/// callback.
		/// </summary>
		AxHelixProducer parent = null; 
	
		/// <summary>
		/// One multicaster serves one host. Every handler below forwards to this same instance.
		/// </summary>
		public AxHelixProducerEventMulticaster(AxHelixProducer parent)
		{
			this.parent = parent;
		}

		/// <summary>
		/// These method names and parameter lists must match _IProducerCtrlEvents exactly, because
		/// they implement that interface implicitly. Renaming or reordering one breaks the build.
		/// </summary>
		public virtual void OnJobStarted()
		{
			// Job start and end carry no data, so a plain EventArgs is passed.
			System.EventArgs e = new System.EventArgs();
			
			// The host is passed as sender, so subscribers see the form control rather than this
			// multicaster.
			this.parent.RaiseOnOnJobStarted(this.parent, e);
		}

		public virtual void OnJobDone()
		{
			System.EventArgs e = new System.EventArgs();
			
			this.parent.RaiseOnOnJobDone(this.parent, e);
		}

		public virtual void OnEvent(HelixProducerLib.eProducerCrtlEventType eEventType, string bstrEventXMLInfo, string bstrMoreInfo)
		{
			// Values go into the event object unchanged, in the order the interface delivers them.
			// Null strings stay null.
			_IProducerCtrlEvents_OnEventEvent e = new _IProducerCtrlEvents_OnEventEvent(eEventType, bstrEventXMLInfo, bstrMoreInfo);
			// Subscribers run synchronously inside the callback from the control, so the control
			// waits until they return. An exception they throw goes back out through this
			// callback.
			this.parent.RaiseOnOnEvent(this.parent, e);
		}

		public virtual void OnLogMessage(int lMessageNumber, string bstrMessageString, DateTime timeStamp, HelixProducerLib.eLogCategory eLogCategory)
		{
			_IProducerCtrlEvents_OnLogMessageEvent e = new _IProducerCtrlEvents_OnLogMessageEvent(lMessageNumber, bstrMessageString, timeStamp, eLogCategory);
			this.parent.RaiseOnOnLogMessage(this.parent, e);
		}

		public virtual void OnProgress(HelixProducerLib.eProducerCrtlEventType eEventType, int lPercentProgress, double lfTimeInSeconds, string bstrProgressXMLInfo)
		{
			_IProducerCtrlEvents_OnProgressEvent e = new _IProducerCtrlEvents_OnProgressEvent(eEventType, lPercentProgress, lfTimeInSeconds, bstrProgressXMLInfo);
			this.parent.RaiseOnOnProgress(this.parent, e);
		}

		public virtual void OnInputSeek(HelixProducerLib.ePreviewType eVideoType, double previewTimeInSeconds, bool bLastSample)
		{
			_IProducerCtrlEvents_OnInputSeekEvent e = new _IProducerCtrlEvents_OnInputSeekEvent(eVideoType, previewTimeInSeconds, bLastSample);
			this.parent.RaiseOnOnInputSeek(this.parent, e);
		}

		public virtual void OnSizeScaleChanged(HelixProducerLib.DisplayInfo displayInfo)
		{
			_IProducerCtrlEvents_OnSizeScaleChangedEvent e = new _IProducerCtrlEvents_OnSizeScaleChangedEvent(displayInfo);
			this.parent.RaiseOnOnSizeScaleChanged(this.parent, e);
		}

		public virtual void OnPrefilterVideoCropChanged(HelixProducerLib.PrefilterVideoCropSettings cropSettings)
		{
			_IProducerCtrlEvents_OnPrefilterVideoCropChangedEvent e = new _IProducerCtrlEvents_OnPrefilterVideoCropChangedEvent(cropSettings);
			this.parent.RaiseOnOnPrefilterVideoCropChanged(this.parent, e);
		}

		public virtual void OnSourceChanged(HelixProducerLib.HelixProducerSourceProperties sourceProperties)
		{
			_IProducerCtrlEvents_OnSourceChangedEvent e = new _IProducerCtrlEvents_OnSourceChangedEvent(sourceProperties);
			this.parent.RaiseOnOnSourceChanged(this.parent, e);
		}

		public virtual void OnJobStatisticsUpdated(HelixProducerLib.HelixProducerStats pStatistics)
		{
			_IProducerCtrlEvents_OnJobStatisticsUpdatedEvent e = new _IProducerCtrlEvents_OnJobStatisticsUpdatedEvent(pStatistics);
			this.parent.RaiseOnOnJobStatisticsUpdated(this.parent, e);
		}

		public virtual void OnSettingsAdvisorMessages(HelixProducerLib.ValidationReturn @return)
		{
			_IProducerCtrlEvents_OnSettingsAdvisorMessagesEvent e = new _IProducerCtrlEvents_OnSettingsAdvisorMessagesEvent(@return);
			this.parent.RaiseOnOnSettingsAdvisorMessages(this.parent, e);
		}
	}
}
