using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using SeldeVan.Baf.Common.States;
using SeldeVan.Baf.StateProvider;
using Xunit;

namespace BafParts.Tests
{
    // 044: the state bus. Its factory needs the hosting WPF application (not on Mono), so the tests take the
    // single instance the factory hands out there and reach it in-process and through the factory's remoting channel.
    public class StateProviderTests
    {
        [Serializable]
        public class ReadingState : IState
        {
            public DateTime CreateDate { get; set; }
            public int Percent { get; set; }
        }

        [Serializable]
        public class OtherState : IState
        {
            public DateTime CreateDate { get; set; }
        }

        [Serializable]
        public class RemoteReadingState : IState
        {
            public DateTime CreateDate { get; set; }
            public string Chassis { get; set; }
        }

        private class RecordingSubscriber : IStateSubscriber
        {
            public readonly List<Tuple<IState, IState>> Notifications = new List<Tuple<IState, IState>>();

            public void Notify<T>(T newState, T oldState) where T : IState
            {
                Notifications.Add(Tuple.Create<IState, IState>(newState, oldState));
            }
        }

        private static IStateProvider Instance
        {
            get { return (IStateProvider)typeof(StateProvider).GetProperty("Instance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null); }
        }

        [Fact]
        public void ReportedState_ReachesTypedSubscriber_AndIsRetrieved()
        {
            var provider = Instance;
            var subscriber = new RecordingSubscriber();
            provider.Subscribe<ReadingState>(subscriber);

            var first = new ReadingState { Percent = 10 };
            var second = new ReadingState { Percent = 60 };
            provider.Report(first);
            provider.Report(new OtherState());
            provider.Report(second);
            provider.Unsubscribe<ReadingState>(subscriber);
            provider.Report(new ReadingState { Percent = 100 });

            Assert.Equal(2, subscriber.Notifications.Count);
            Assert.Same(first, subscriber.Notifications[0].Item1);
            Assert.Null(subscriber.Notifications[0].Item2);
            Assert.Same(second, subscriber.Notifications[1].Item1);
            Assert.Same(first, subscriber.Notifications[1].Item2);
            Assert.Equal(100, provider.Retrieve<ReadingState>().Percent);
        }

        [Fact]
        public void StateReportedThroughTheFactorysRemotingChannel_ReachesHostSubscriber_AndIsRetrievedRemotely()
        {
            // The factory's own channel registration (what it does in the hosting application) and its remote proxy.
            var factory = new StateProviderFactory();
            typeof(StateProviderFactory).GetMethod("RegisterServerChannel", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            try
            {
                var subscriber = new RecordingSubscriber();
                Instance.Subscribe<RemoteReadingState>(subscriber);

                var remote = (IStateProvider)typeof(StateProviderFactory).GetMethod("GetRemoteInstance", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(factory, null);
                Assert.True(RemotingServices.IsTransparentProxy(remote));
                remote.Report(new RemoteReadingState { Chassis = "A-1234" });

                Assert.Equal("A-1234", ((RemoteReadingState)Assert.Single(subscriber.Notifications).Item1).Chassis);
                Assert.Equal("A-1234", remote.Retrieve<RemoteReadingState>().Chassis);
                Instance.Unsubscribe(subscriber);
            }
            finally
            {
                RemotingServices.Disconnect((StateProvider)Instance);
                ChannelServices.UnregisterChannel(ChannelServices.GetChannel("StateProviderChannel"));
            }
        }
    }
}
