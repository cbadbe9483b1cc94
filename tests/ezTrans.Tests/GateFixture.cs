using System;
using System.IO;
using TranslateGate;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ezTrans.Tests
{
    /// <summary>Runs the gateway stand-in at the client's URL for the tests that talk to it.</summary>
    public class GateFixture : IDisposable
    {
        readonly GateServer m_server;

        public GateFixture()
        {
            m_server = new GateServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"),
                                      "http://officeapi.translate-gate.example:22000/apis/");
            m_server.Start();
        }

        public void Dispose()
        {
            m_server.Stop();
        }
    }

    [CollectionDefinition("gate")]
    public class GateCollection : ICollectionFixture<GateFixture> { }
}
