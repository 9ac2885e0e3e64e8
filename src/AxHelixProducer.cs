/*
 * Hosts the producer's ActiveX control in Windows Forms and turns the control's callbacks into
 * .NET events. When AxHost has created the control, CreateSink builds the multicaster around this
 * host and connects it to the control's event interface. DetachSink then breaks that connection.
 * While connected, each callback reaches the matching internal Raise method, which invokes the
 * public event only if handlers are attached.
 */
namespace AxHelixProducerLib
{
	using System.Windows.Forms;

	/// <summary>
	/// The Windows Forms host of the producer's ActiveX control. It raises one event per callback
	/// of the control; AxHelixProducerEventMulticaster forwards each callback to it.
	/// </summary>
	public class AxHelixProducer : AxHost
	{
		/// <summary>
		/// The sink object handed to the control. It holds a reference back to this host so that
		/// its callbacks can reach the Raise methods.
		/// </summary>
		AxHelixProducerEventMulticaster eventMulticaster;
		/// <summary>
		/// The registration of the sink with the control. DetachSink needs it to disconnect, so it
		/// must have been set by CreateSink first.
		/// </summary>
		AxHost.ConnectionPointCookie cookie;

		/// <summary>
		/// The class id of the control comes from the interop library.
		/// </summary>
		public AxHelixProducer() :
				base(typeof(HelixProducerLib.HelixProducerClass).GUID.ToString())
		{
		}

		/// <summary>
		/// The job start and done callbacks carry no data and use plain EventHandler. Each of the
		/// other nine events has its own argument type, named after the callback it carries.
		/// </summary>
		public event System.EventHandler OnJobStarted;
		public event System.EventHandler OnJobDone;
		public event _IProducerCtrlEvents_OnEventEventHandler OnEvent;
		public event _IProducerCtrlEvents_OnLogMessageEventHandler OnLogMessage;
		public event _IProducerCtrlEvents_OnProgressEventHandler OnProgress;
		public event _IProducerCtrlEvents_OnInputSeekEventHandler OnInputSeek;
		public event _IProducerCtrlEvents_OnSizeScaleChangedEventHandler OnSizeScaleChanged;
		public event _IProducerCtrlEvents_OnPrefilterVideoCropChangedEventHandler OnPrefilterVideoCropChanged;
		public event _IProducerCtrlEvents_OnSourceChangedEventHandler OnSourceChanged;
		public event _IProducerCtrlEvents_OnJobStatisticsUpdatedEventHandler OnJobStatisticsUpdated;
		public event _IProducerCtrlEvents_OnSettingsAdvisorMessagesEventHandler OnSettingsAdvisorMessages;

		/// <summary>
		/// AxHost calls this once the control exists, to hand the control its sink.
		/// </summary>
		protected override void CreateSink()
		{
			this.eventMulticaster = new AxHelixProducerEventMulticaster(this);
			// Registers the multicaster as the _IProducerCtrlEvents sink of the control that
			// GetOcx returns. The multicaster is built on the line before because the registration
			// needs it.
			this.cookie = new AxHost.ConnectionPointCookie(this.GetOcx(), this.eventMulticaster, typeof(HelixProducerLib._IProducerCtrlEvents));
		}

		protected override void DetachSink()
		{
			// After this the control no longer calls the multicaster, so none of these events
			// fire.
			this.cookie.Disconnect();
		}

		/// <summary>
		/// Each method raises its event with the sender and argument it is given, when the event
		/// has subscribers.
		/// </summary>
		internal void RaiseOnOnJobStarted(object sender, System.EventArgs e)
		{
			// With no handler attached the event is null, so the callback is simply dropped rather
			// than invoking a null delegate.
			if (this.OnJobStarted != null)
			{
				this.OnJobStarted(sender, e);
			}
		}

		internal void RaiseOnOnJobDone(object sender, System.EventArgs e)
		{
			if (this.OnJobDone != null)
			{
				this.OnJobDone(sender, e);
			}
		}

		internal void RaiseOnOnEvent(object sender, _IProducerCtrlEvents_OnEventEvent e)
		{
			if (this.OnEvent != null)
			{
				this.OnEvent(sender, e);
			}
		}

		internal void RaiseOnOnLogMessage(object sender, _IProducerCtrlEvents_OnLogMessageEvent e)
		{
			if (this.OnLogMessage != null)
			{
				this.OnLogMessage(sender, e);
			}
		}

		internal void RaiseOnOnProgress(object sender, _IProducerCtrlEvents_OnProgressEvent e)
		{
			if (this.OnProgress != null)
			{
				this.OnProgress(sender, e);
			}
		}

		internal void RaiseOnOnInputSeek(object sender, _IProducerCtrlEvents_OnInputSeekEvent e)
		{
			if (this.OnInputSeek != null)
			{
				this.OnInputSeek(sender, e);
			}
		}

		internal void RaiseOnOnSizeScaleChanged(object sender, _IProducerCtrlEvents_OnSizeScaleChangedEvent e)
		{
			if (this.OnSizeScaleChanged != null)
			{
				this.OnSizeScaleChanged(sender, e);
			}
		}

		internal void RaiseOnOnPrefilterVideoCropChanged(object sender, _IProducerCtrlEvents_OnPrefilterVideoCropChangedEvent e)
		{
			if (this.OnPrefilterVideoCropChanged != null)
			{
				this.OnPrefilterVideoCropChanged(sender, e);
			}
		}

		internal void RaiseOnOnSourceChanged(object sender, _IProducerCtrlEvents_OnSourceChangedEvent e)
		{
			if (this.OnSourceChanged != null)
			{
				this.OnSourceChanged(sender, e);
			}
		}

		internal void RaiseOnOnJobStatisticsUpdated(object sender, _IProducerCtrlEvents_OnJobStatisticsUpdatedEvent e)
		{
			if (this.OnJobStatisticsUpdated != null)
			{
				this.OnJobStatisticsUpdated(sender, e);
			}
		}

		/// <summary>
		/// Handlers run synchronously in subscription order before control returns to the caller. A
		/// handler that throws stops later handlers, and the exception goes back to the caller.
		/// </summary>
		internal void RaiseOnOnSettingsAdvisorMessages(object sender, _IProducerCtrlEvents_OnSettingsAdvisorMessagesEvent e)
		{
			if (this.OnSettingsAdvisorMessages != null)
			{
				this.OnSettingsAdvisorMessages(sender, e);
			}
		}
	}
}
