// Windows Forms controls under Mono must not be created from parallel threads.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AxHelixProducerLib.Tests
{
	using System;
	using System.Collections.Generic;
	using HelixProducerLib;
	using Xunit;

	/// <summary>
	/// Each test calls the sink that the control would be handed, built on a real host control,
	/// and watches the host's events.
	/// </summary>
	public class AxHelixProducerTests
	{
		/// <summary>
		/// Checks two things: the two job events reach their handlers in the order they were
		/// raised, and each handler gets the producer itself as sender rather than the sink.
		/// Assert.Same compares references.
		/// </summary>
		[Fact]
		public void JobStartAndEndReachSubscribersWithTheControlAsSender()
		{
			using (AxHelixProducer producer = new AxHelixProducer())
			{
				List<string> seen = new List<string>();
				producer.OnJobStarted += (sender, e) => { Assert.Same(producer, sender); seen.Add("started"); };
				producer.OnJobDone += (sender, e) => { Assert.Same(producer, sender); seen.Add("done"); };

				AxHelixProducerEventMulticaster sink = new AxHelixProducerEventMulticaster(producer);
				sink.OnJobStarted();
				sink.OnJobDone();

				// Assert.Equal compares the two sequences element by element, so a reversed,
				// missing or doubled event fails here.
				Assert.Equal(new[] { "started", "done" }, seen);
			}
		}

		[Fact]
		public void JobMessagesHandEveryValueOnUnchanged()
		{
			using (AxHelixProducer producer = new AxHelixProducer())
			{
				// The handlers copy their argument objects out so the asserts can run after the
				// sink returns. If an event never fires, its variable stays null and the property
				// reads below throw NullReferenceException, which fails the test.
				_IProducerCtrlEvents_OnEventEvent onEvent = null;
				_IProducerCtrlEvents_OnLogMessageEvent onLog = null;
				producer.OnEvent += (sender, e) => { Assert.Same(producer, sender); onEvent = e; };
				producer.OnLogMessage += (sender, e) => { Assert.Same(producer, sender); onLog = e; };
				DateTime time = new DateTime(2026, 12, 13, 12, 30, 15);

				AxHelixProducerEventMulticaster sink = new AxHelixProducerEventMulticaster(producer);
				// A null string and an empty string are passed on purpose: null must arrive as
				// null and the empty string as empty, with neither replaced by the other.
				sink.OnEvent((eProducerCrtlEventType)3, null, "");
				sink.OnLogMessage(42, "", time, (eLogCategory)5);

				Assert.Equal((eProducerCrtlEventType)3, onEvent.eEventType);
				Assert.Null(onEvent.bstrEventXMLInfo);
				Assert.Equal("", onEvent.bstrMoreInfo);
				Assert.Equal(42, onLog.lMessageNumber);
				Assert.Equal("", onLog.bstrMessageString);
				// DateTime equality compares ticks only, so this checks the exact instant handed
				// in, down to the second set above.
				Assert.Equal(time, onLog.timeStamp);
				Assert.Equal((eLogCategory)5, onLog.eLogCategory);
			}
		}

		[Fact]
		public void ProgressAndPreviewPositionHandEveryValueOnUnchanged()
		{
			using (AxHelixProducer producer = new AxHelixProducer())
			{
				_IProducerCtrlEvents_OnProgressEvent progress = null;
				_IProducerCtrlEvents_OnInputSeekEvent seek = null;
				producer.OnProgress += (sender, e) => { Assert.Same(producer, sender); progress = e; };
				producer.OnInputSeek += (sender, e) => { Assert.Same(producer, sender); seek = e; };

				AxHelixProducerEventMulticaster sink = new AxHelixProducerEventMulticaster(producer);
				sink.OnProgress((eProducerCrtlEventType)2, 75, 31.25, "<progress/>");
				sink.OnInputSeek((ePreviewType)1, 8.5, true);

				Assert.Equal((eProducerCrtlEventType)2, progress.eEventType);
				Assert.Equal(75, progress.lPercentProgress);
				// Both 31.25 and 8.5 are exact in binary floating point, so exact equality is the
				// right comparison here.
				Assert.Equal(31.25, progress.lfTimeInSeconds);
				Assert.Equal("<progress/>", progress.bstrProgressXMLInfo);
				Assert.Equal((ePreviewType)1, seek.eVideoType);
				Assert.Equal(8.5, seek.previewTimeInSeconds);
				Assert.True(seek.bLastSample);
			}
		}

		/// <summary>
		/// The handlers append to seen in the order the sink is called, which matches the order of
		/// passed, so index i pairs each argument with the object its handler received.
		/// </summary>
		[Fact]
		public void ProducerObjectsReachSubscribersAsTheVeryObjectsPassed()
		{
			using (AxHelixProducer producer = new AxHelixProducer())
			{
				List<object> seen = new List<object>();
				producer.OnSizeScaleChanged += (sender, e) => { Assert.Same(producer, sender); seen.Add(e.displayInfo); };
				producer.OnPrefilterVideoCropChanged += (sender, e) => { Assert.Same(producer, sender); seen.Add(e.cropSettings); };
				producer.OnSourceChanged += (sender, e) => { Assert.Same(producer, sender); seen.Add(e.sourceProperties); };
				producer.OnJobStatisticsUpdated += (sender, e) => { Assert.Same(producer, sender); seen.Add(e.pStatistics); };
				producer.OnSettingsAdvisorMessages += (sender, e) => { Assert.Same(producer, sender); seen.Add(e.@return); };
				object[] passed = { new DisplayInfo(), new PrefilterVideoCropSettings(), new HelixProducerSourceProperties(), new HelixProducerStats(), new ValidationReturn() };

				AxHelixProducerEventMulticaster sink = new AxHelixProducerEventMulticaster(producer);
				sink.OnSizeScaleChanged((DisplayInfo)passed[0]);
				sink.OnPrefilterVideoCropChanged((PrefilterVideoCropSettings)passed[1]);
				sink.OnSourceChanged((HelixProducerSourceProperties)passed[2]);
				sink.OnJobStatisticsUpdated((HelixProducerStats)passed[3]);
				sink.OnSettingsAdvisorMessages((ValidationReturn)passed[4]);

				// The count is checked first so that a missing or extra event fails here, before
				// the loop can index past the end of seen.
				Assert.Equal(passed.Length, seen.Count);
				for (int i = 0; i < passed.Length; i++)
				{
					Assert.Same(passed[i], seen[i]);
				}
			}
		}

		[Fact]
		public void UnsubscribedEventReturnsQuietlyAndSubscriberExceptionComesBack()
		{
			using (AxHelixProducer producer = new AxHelixProducer())
			{
				AxHelixProducerEventMulticaster sink = new AxHelixProducerEventMulticaster(producer);
				// No handler is attached yet, so this call must return without throwing.
				sink.OnJobStarted();

				producer.OnJobDone += (sender, e) => { throw new InvalidOperationException("subscriber failed"); };
				// Assert.Throws requires the exact exception type, and the message check confirms
				// it is the handler's own exception. Together they show the exception leaves the
				// sink call unwrapped.
				InvalidOperationException thrown = Assert.Throws<InvalidOperationException>(() => sink.OnJobDone());
				Assert.Equal("subscriber failed", thrown.Message);
			}
		}
	}
}
