/*
 * Runs a console demonstration that attaches a console writer to each of the eleven events of an
 * AxHelixProducer, then raises each event once by calling an AxHelixProducerEventMulticaster built
 * on that producer. Main attaches every handler before making any sink call, because a call made
 * while no handler is attached prints nothing. The sink calls follow the course of one job, from
 * OnJobStarted through progress and statistics to OnJobDone.
 */
namespace AxHelixProducerLib.Example
{
	using System;
	using AxHelixProducerLib;
	using HelixProducerLib;

	/// <summary>
	/// Subscribes to every event of an AxHelixProducer, then plays the producer control's part: it
	/// calls each callback of the sink that the control would be handed, as in one short encoding job.
	/// </summary>
	class Program
	{
		/// <summary>
		/// Puts the main thread in a single-threaded apartment, which Windows Forms and ActiveX
		/// hosting expect of the thread that creates the control.
		/// </summary>
		[STAThread]
		static void Main()
		{
			AxHelixProducer producer = new AxHelixProducer();
			producer.OnJobStarted += (sender, e) => Console.WriteLine("OnJobStarted");
			producer.OnSourceChanged += (sender, e) => Console.WriteLine("OnSourceChanged: {0}", e.sourceProperties);
			producer.OnSizeScaleChanged += (sender, e) => Console.WriteLine("OnSizeScaleChanged: {0}", e.displayInfo);
			producer.OnPrefilterVideoCropChanged += (sender, e) => Console.WriteLine("OnPrefilterVideoCropChanged: {0}", e.cropSettings);
			producer.OnSettingsAdvisorMessages += (sender, e) => Console.WriteLine("OnSettingsAdvisorMessages: {0}", e.@return);
			// The format {2:s} prints the timestamp in the sortable yyyy-MM-ddTHH:mm:ss form.
			producer.OnLogMessage += (sender, e) => Console.WriteLine("OnLogMessage: {0} \"{1}\" {2:s} category {3}", e.lMessageNumber, e.bstrMessageString, e.timeStamp, e.eLogCategory);
			producer.OnEvent += (sender, e) => Console.WriteLine("OnEvent: type {0} \"{1}\" \"{2}\"", e.eEventType, e.bstrEventXMLInfo, e.bstrMoreInfo);
			producer.OnProgress += (sender, e) => Console.WriteLine("OnProgress: type {0} {1}% at {2}s \"{3}\"", e.eEventType, e.lPercentProgress, e.lfTimeInSeconds, e.bstrProgressXMLInfo);
			producer.OnInputSeek += (sender, e) => Console.WriteLine("OnInputSeek: type {0} at {1}s last sample {2}", e.eVideoType, e.previewTimeInSeconds, e.bLastSample);
			producer.OnJobStatisticsUpdated += (sender, e) => Console.WriteLine("OnJobStatisticsUpdated: {0}", e.pStatistics);
			producer.OnJobDone += (sender, e) => Console.WriteLine("OnJobDone");

			// The sink is built on the producer, so each call below raises the matching event on
			// that producer.
			AxHelixProducerEventMulticaster sink = new AxHelixProducerEventMulticaster(producer);
			sink.OnJobStarted();
			sink.OnSourceChanged(new HelixProducerSourceProperties());
			sink.OnSizeScaleChanged(new DisplayInfo());
			sink.OnPrefilterVideoCropChanged(new PrefilterVideoCropSettings());
			sink.OnSettingsAdvisorMessages(new ValidationReturn());
			// The enum arguments here and below are cast from integers and are printed as they
			// were passed.
			sink.OnLogMessage(1, "Encoding started", new DateTime(2026, 12, 13, 12, 0, 0), (eLogCategory)2);
			sink.OnEvent((eProducerCrtlEventType)1, "<event name=\"encode\"/>", "pass 1 of 1");
			sink.OnProgress((eProducerCrtlEventType)1, 50, 12.5, "<progress percent=\"50\"/>");
			sink.OnInputSeek((ePreviewType)0, 12.5, true);
			sink.OnJobStatisticsUpdated(new HelixProducerStats());
			sink.OnJobDone();
		}
	}
}
