/*
 * Tests the CRPC service layer through the libraries directly. The fixture creates the AM/FM
 * system, transport and list objects and the SiriusXM main and menu objects. It wires each
 * library's outgoing handler into a list guarded by a lock and registers the objects on the shared
 * CrpcService.Instance. AmFm feeds raw joins to the AM/FM system and returns the joins sent back.
 * Call wraps a JSON-RPC request with id 7 and extracts its reply. Several tests also register
 * their own objects on the same service instance, beside the fixture's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using AMFM_Tuner;
using Crestron.CRPC;
using Crestron.CRPC.Common;
using Newtonsoft.Json.Linq;
using Satellite_Radio;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The objects 010 and 004 register, each library joined to the CRPC service as the modules
    /// join it, with the panel's joins recorded.
    /// </summary>
    public class CrpcFixture
    {
        /// <summary>
        /// Filled by the outgoing handlers under a lock on the list, and read under the same lock.
        /// </summary>
        public readonly List<string> AmFmSent = new List<string>();
        public readonly List<string> SiriusSent = new List<string>();
        public readonly AmFmSystem System = new AmFmSystem();
        public readonly AmFmTransport Transport = new AmFmTransport();
        public readonly AmFmList List = new AmFmList();
        public readonly InitializeSiriusXM Sirius = new InitializeSiriusXM();
        public readonly SiriusXMMenu Menu = new SiriusXMMenu();

        public CrpcFixture()
        {
            Transport.Initialize(1, 1, 1, 5, 2);
            List.Initialize(1, 1, 10);
            System.Initialize("CRPC Service");
            System.d_ToClient = s => { lock (AmFmSent) AmFmSent.Add(s.ToString()); };
            System.AddTransport();
            // Both AM/FM objects are registered through the system, so their replies leave through
            // d_ToClient into AmFmSent.
            System.RegisterObjects(Transport, List);

            Sirius.InitializeSiriusXMMain("CRPC Service");
            Sirius.MessageOut = s => { lock (SiriusSent) SiriusSent.Add(s.ToString()); };
            Sirius.AddTransport();
            Menu.initialize(10);
            Sirius.RegisterPlayerObject(new SiriusXM());
            Sirius.RegisterMenuObject(Menu, new SiriusXM());
        }

        /// <summary>Hands joins to the AM/FM transport and returns what came back.</summary>
        public List<string> AmFm(params string[] joins)
        {
            // Clearing first makes the result hold only joins caused by these inputs, events
            // included.
            lock (AmFmSent) AmFmSent.Clear();
            foreach (string join in joins)
                System.FromClient(join);
            // Returns a copy taken under the lock, so later joins do not change it.
            lock (AmFmSent) return AmFmSent.ToList();
        }

        public JObject Call(string method, string paramsJson = "{}")
        {
            // Panel.Reply picks the reply with the fixed id 7 out of the returned joins.
            return Panel.Reply(AmFm(Panel.Call(7, method, paramsJson)), 7);
        }
    }

    public class CrpcTests : IClassFixture<CrpcFixture>
    {
        private readonly CrpcFixture _f;
        private string T { get { return _f.Transport.Name; } }
        private string L { get { return _f.List.Name; } }

        public CrpcTests(CrpcFixture f)
        {
            _f = f;
        }

        private static string Json(string method, int id)
        {
            // Builds a JSON-RPC 2.0 request with empty params.
            return "{\"jsonrpc\":\"2.0\",\"method\":\"" + method + "\",\"params\":{},\"id\":" + id + "}";
        }

        [Fact]
        public void RequestsAreReassembledPerTagAndLongRepliesChunked()
        {
            // Request a is cut at character 10 and b at 5; the first halves go out with the 201c
            // and 202c prefixes, interleaved, then the rest with 201e and 202e.
            string a = Json("Crpc.GetObjects", 1), b = Json(T + ".GetMenu", 2).Replace("{}", "{\"uuid\":\"u\"}");
            var sent = _f.AmFm("201c0000" + a.Substring(0, 10), "202c0000" + b.Substring(0, 5),
                "201e0000" + a.Substring(10), "202e0000" + b.Substring(5));

            var onTag1 = sent.Where(j => j.StartsWith("201")).ToList();
            Assert.True(onTag1.Count > 1);
            // The GetObjects reply is split into several joins of at most 200 characters, and
            // every chunk but the last carries the prefix 201c00c0.
            Assert.All(onTag1.Take(onTag1.Count - 1), j => Assert.Equal("201c00c0", j.Substring(0, 8)));
            Assert.All(sent, j => Assert.True(j.Length <= 200));
            // Joined back together, the tag-1 chunks hold exactly one message, the reply to id 1.
            Assert.Equal(1, (int)Panel.Messages(onTag1).Single()["id"]);
            var menu = Panel.Messages(sent.Where(j => j.StartsWith("202"))).Single();
            Assert.Equal(L, (string)menu["result"]["instanceName"]);
        }

        [Fact]
        public void RegisterAnswersWithTheServiceAndRejectsAnotherVersion()
        {
            // Version 1.0 is accepted; the reply names the service given to System.Initialize and
            // gives the service Id as uuid.
            var ok = _f.Call("Crpc.Register", "{\"ver\":\"1.0\",\"name\":\"panel\",\"uuid\":\"" + Guid.NewGuid() + "\",\"maxPacketSize\":1024}");
            Assert.Equal("CRPC Service", (string)ok["result"]["name"]);
            Assert.Equal(CrpcService.Instance.Id.ToString(), (string)ok["result"]["uuid"]);
            Assert.Equal("0", (string)ok["result"]["connections"]["symbol/json-rpc"]["port"]);

            var wrong = _f.Call("Crpc.Register", "{\"ver\":\"2.0\",\"name\":\"panel\",\"uuid\":\"" + Guid.NewGuid() + "\",\"maxPacketSize\":1024}");
            // -32602 is the JSON-RPC invalid-params code.
            Assert.Equal(-32602, (int)wrong["error"]["code"]);
        }

        [Fact]
        public void GetObjectsListsOnlyWhatTheClientFilterLetsThrough()
        {
            var objects = _f.Call("Crpc.GetObjects")["result"]["objects"]["object"];
            // OrderBy with a bool key puts the transport (false) before the list (true), so the
            // check holds whatever order the reply uses.
            Assert.Equal(new[] { T, L }, objects.Select(o => (string)o["instanceName"]).OrderBy(n => n.StartsWith("AmFmList")));
            Assert.Equal("IMediaPlayer", (string)objects[0]["interfaces"][0]);
        }

        [Fact]
        public void GetMembersListsMethodsPropertiesAndEvents()
        {
            var result = _f.Call("Crpc.GetMembers", "{\"object\":\"" + L + "\"}")["result"];
            Assert.Contains(result["methods"]["method"], m => (string)m["name"] == "GetData");
            Assert.Contains(result["properties"]["property"], p => (string)p["name"] == "ItemCnt" && (string)p["@type"] == "Int32");
            var ev = result["events"]["event"].Single(e => (string)e["name"] == "ListChanged");
            Assert.Equal("EventParameters", (string)ev["definition"][0]["name"]);

            // GetMembers without an object parameter is an invalid-params error.
            Assert.Equal(-32602, (int)_f.Call("Crpc.GetMembers")["error"]["code"]);
        }

        [Fact]
        public void PropertiesAreReadOneOrAllAndWrittenAsTheirType()
        {
            _f.Transport.ProviderName = "FM";
            Assert.Equal("FM", (string)_f.Call(T + ".GetProperty", "{\"propName\":\"ProviderName\"}")["result"]["ProviderName"]);
            // Without propName, GetProperty returns every property in one result.
            Assert.True((bool)_f.Call(T + ".GetProperty")["result"]["MediaReady"]);

            _f.Call(T + ".SetProperty", "{\"propName\":\"Language\",\"propValue\":\"de\"}");
            // Version arrives as a JSON number and is stored as an int; a successful SetProperty
            // reply has a null error.
            var set = _f.Call(T + ".SetProperty", "{\"propName\":\"Version\",\"propValue\":3}");
            Assert.Equal(JTokenType.Null, set["error"].Type);
            Assert.Equal("de", _f.Transport.Language);
            Assert.Equal(3, _f.Transport.Version);

            // -32001 lies in the JSON-RPC implementation-defined server-error range and covers
            // both the read-only MediaReady write and an unknown name.
            Assert.Equal(-32001, (int)_f.Call(T + ".SetProperty", "{\"propName\":\"MediaReady\",\"propValue\":false}")["error"]["code"]);
            Assert.Equal(-32001, (int)_f.Call(T + ".GetProperty", "{\"propName\":\"Nope\"}")["error"]["code"]);
        }

        [Fact]
        public void MethodsTakeNamedParametersAndReturnTheirResult()
        {
            var got = new List<string>();
            _f.Transport.d_StatusMsgResponse = (id, text, state) => got.Add(id + "/" + text + "/" + state);
            // Parameters are given out of order and bound by name: id 1, userInput x and state 2
            // reach the delegate as "1/x/2".
            var reply = _f.Call(T + ".StatusMsgResponse", "{\"state\":2,\"userInput\":\"x\",\"id\":1}");
            Assert.True((bool)reply["result"]);
            Assert.Equal(new[] { "1/x/2" }, got);
        }

        [Fact]
        public void ErrorsCarryTheirCodesAndMalformedRequestsGetNoReply()
        {
            _f.List.d_Select = item => { };
            Assert.Equal(-32601, (int)_f.Call(L + ".Nope")["error"]["code"]);
            Assert.Equal(-32601, (int)_f.Call("Crpc.Nope")["error"]["code"]);
            Assert.Equal(-32602, (int)_f.Call(L + ".Select")["error"]["code"]);
            // 4294967296 is one more than the largest 32-bit unsigned value, so it cannot bind to
            // item.
            Assert.Equal(-32602, (int)_f.Call(L + ".Select", "{\"item\":4294967296}")["error"]["code"]);
            // -32603 is the JSON-RPC internal-error code, returned here when Play fails.
            Assert.Equal(-32603, (int)_f.Call(T + ".Play")["error"]["code"]);
            // A truncated body, a request with id 0 and a method with no dot get no reply at all.
            Assert.Empty(_f.AmFm("201e0000{\"jsonrpc\":\"2.0\",\"method\":"));
            Assert.Empty(_f.AmFm("201e0000" + Json(T + ".TuneUp", 0)));
            Assert.Empty(_f.AmFm("201e0000{\"jsonrpc\":\"2.0\",\"method\":\"NoDot\",\"params\":{},\"id\":3}"));
        }

        [Fact]
        public void RegisteredEventsArriveAsObjectEvents()
        {
            Assert.NotNull(_f.Call(L + ".RegisterEvent", "{\"ev\":\"ListChanged\",\"handle\":\"h1\"}")["result"]);
            // An empty call only clears AmFmSent, so the event raised next is the only thing
            // recorded.
            _f.AmFm();
            _f.List.TriggerUpdateEvent(4, 3);
            var ev = Panel.Events(_f.AmFmSent.ToList(), L, "ListChanged").Single();
            Assert.Equal(4, (int)ev["item"]);
            Assert.Equal(3, (int)ev["count"]);

            Assert.Equal(-32602, (int)_f.Call("Crpc.RegisterEvent", "{\"ev\":\"Nope\"}")["error"]["code"]);
            _f.Call("Crpc.RegisterEvent", "{\"ev\":\"ObjectDirectoryChanged\",\"handle\":\"d1\"}");
            _f.AmFm();
            var added = new AmFmList();
            // A registration made straight on the service after ObjectDirectoryChanged is
            // subscribed yields one event listing the new object in ObjectsAdded.
            CrpcService.Instance.RegisterObject(added.Name, added);
            var dir = Panel.Events(_f.AmFmSent.ToList(), "Crpc", "ObjectDirectoryChanged").Single();
            Assert.Equal(added.Name, (string)dir["ObjectsAdded"][0]["instanceName"]);
        }

        [Fact]
        public void PostProcessingRunsAfterTheReply()
        {
            string m = _f.Menu.Name;
            // Index 1 here is what GetData item 2 returns first, so the reply's first L1 is Row 2.
            _f.Menu.SetMenuListItem(1, "Row 2", "", "");
            lock (_f.SiriusSent) _f.SiriusSent.Clear();
            _f.Sirius.MessageIn(Panel.Call(1, m + ".RegisterEvent", "{\"ev\":\"BusyChanged\",\"handle\":\"b\"}"));
            _f.Sirius.MessageIn(Panel.Call(2, m + ".GetData", "{\"item\":2,\"count\":2}"));

            // Skip(1) drops the RegisterEvent reply; messages without a method are replies, the
            // rest are BusyChanged events.
            var order = Panel.Messages(_f.SiriusSent.ToList()).Skip(1)
                .Select(x => x["method"] == null ? "reply:" + (string)x["result"][0]["L1"] : "busy:" + (bool)x["params"]["parameters"]["on"]);
            // BusyChanged true precedes the GetData reply and false follows it, so the false comes
            // from post-processing run after the reply.
            Assert.Equal(new[] { "busy:True", "reply:Row 2", "busy:False" }, order);
        }

        [Fact]
        public void ConnectSharesTheDirectoryAndTcpSendReachesTheListener()
        {
            // The client from Connect resolves T to the very Transport instance the fixture
            // registered.
            var client = CrpcService.Instance.Connect(null);
            Assert.Same(_f.Transport, client.GetProxy(T).Instance);

            // Port 0 lets the system pick a free port, read back from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new ClientTransportLayer("TCP", "127.0.0.1", port).Send(Encoding.UTF8.GetBytes("{\"id\":1}"));
            using (var accepted = listener.AcceptTcpClient())
            {
                var buffer = new byte[64];
                int n = accepted.GetStream().Read(buffer, 0, buffer.Length);
                Assert.Equal("{\"id\":1}", Encoding.UTF8.GetString(buffer, 0, n));
            }
            listener.Stop();
        }

        [Fact]
        public void ErrorRepliesCarryNoExceptionText()
        {
            var failed = _f.Call(T + ".Play")["error"];
            // userInput as a number does not match the parameter, giving invalid params rather
            // than an internal error.
            var mismatched = _f.Call(T + ".StatusMsgResponse", "{\"state\":2,\"userInput\":5,\"id\":1}")["error"];
            Assert.Equal(-32603, (int)failed["code"]);
            Assert.Equal(-32602, (int)mismatched["code"]);
            // Neither error text holds " at ", the marker of a stack-trace line.
            Assert.All(new[] { failed, mismatched }, error => Assert.DoesNotContain(" at ", error.ToString()));
        }

        [Fact]
        public void PostProcessingSurvivesARequestOnAnotherThread()
        {
            int ran = 0;
            // One post-processing action is queued; a request on another thread and one here must
            // together run it once.
            CrpcService.AddPostProcessing(new Action(() => ran++));
            var other = new System.Threading.Thread(() => _f.Call("Crpc.GetObjects"));
            other.Start();
            other.Join();
            _f.Call("Crpc.GetObjects");
            Assert.Equal(1, ran);
        }

        [Fact]
        public void TwoEventsOfOneArgsTypeKeepTheirOwnHandles()
        {
            var two = new TwoBusyEvents();
            // Both events use MenuBusyEventArgs; each RegisterEvent handle must stay with its own
            // event.
            CrpcService.Instance.RegisterObject("TwoBusyEvents-00", two);
            _f.Call("TwoBusyEvents-00.RegisterEvent", "{\"ev\":\"Opening\",\"handle\":\"o\"}");
            _f.Call("TwoBusyEvents-00.RegisterEvent", "{\"ev\":\"Closing\",\"handle\":\"c\"}");
            _f.AmFm();
            two.Raise(true);
            two.Raise(false);
            var sent = Panel.Messages(_f.AmFmSent.ToList()).Select(m => (string)m["params"]["ev"] + "/" + (string)m["params"]["handle"]);
            // Raise(true) fires Opening and Raise(false) fires Closing, so the handles arrive as o
            // then c.
            Assert.Equal(new[] { "Opening/o", "Closing/c" }, sent);
        }

        [CrpcObject("3F6A2C1E-8B4D-4E7A-9C5F-2D1B0A9E8C7D", Version = "1.0")]
        public class TwoBusyEvents
        {
            [CrpcMember]
            public event CrpcEventHandler<MenuBusyEventArgs> Opening;
            [CrpcMember]
            public event CrpcEventHandler<MenuBusyEventArgs> Closing;

            /// <summary>
            /// The ?. skips the invoke when nothing has subscribed to the chosen event.
            /// </summary>
            public void Raise(bool opening)
            {
                (opening ? Opening : Closing)?.Invoke(this, new MenuBusyEventArgs(opening, 0));
            }
        }

        /// <summary>
        /// Adds Count to the base args, which GetMembers lists beside EventParameters.
        /// </summary>
        public class TwoPartArgs : CrpcEventArgs
        {
            public int Count { get; set; }
        }

        [CrpcObject("5E0C4A2B-7D1F-4C39-9A6E-2B8F1D3C4E5A")]
        public class Probe
        {
            /// <summary>
            /// Exposed as Shown, so GetMembers and the all-properties GetProperty must use that
            /// name, not Hidden.
            /// </summary>
            [CrpcMember("Shown")]
            public int Hidden { get; set; }
            [CrpcMember]
            public event CrpcEventHandler<TwoPartArgs> Changed;
        }

        [Fact]
        public void MembersAndAllPropertiesUseTheExposedNames()
        {
            CrpcService.Instance.RegisterObject("Probe-00", new Probe { Hidden = 4 });
            var ev = _f.Call("Crpc.GetMembers", "{\"object\":\"Probe-00\"}")["result"]["events"]["event"].Single();
            Assert.Equal(new[] { "Count", "EventParameters" }, ev["definition"].Select(d => (string)d["name"]).OrderBy(n => n));
            Assert.Equal(4, (int)_f.Call("Probe-00.GetProperty")["result"]["Shown"]);
        }

        [Fact]
        public void UnknownObjectsGetAnErrorReply()
        {
            // Unknown objects give -32602 for property and member queries but -32601 for a method
            // call.
            Assert.Equal(-32602, (int)_f.Call("Nope-00.GetProperty")["error"]["code"]);
            Assert.Equal(-32602, (int)_f.Call("Nope-00.SetProperty", "{\"propName\":\"Version\",\"propValue\":3}")["error"]["code"]);
            Assert.Equal(-32602, (int)_f.Call("Crpc.GetMembers", "{\"object\":\"Nope-00\"}")["error"]["code"]);
            Assert.Equal(-32601, (int)_f.Call("Nope-00.TuneUp")["error"]["code"]);
        }

        [Fact]
        public void TcpSendClosesItsConnection()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            new ClientTransportLayer("TCP", "127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port).Send(new byte[] { 1 });
            using (var accepted = listener.AcceptTcpClient())
            {
                var stream = accepted.GetStream();
                // The 2000 ms timeout makes a connection left open fail the read instead of
                // blocking the test.
                stream.ReadTimeout = 2000;
                Assert.Equal(1, stream.Read(new byte[8], 0, 8));
                // A second Read returning 0 means the sender closed the connection after its one
                // byte.
                Assert.Equal(0, stream.Read(new byte[8], 0, 8));
            }
            listener.Stop();
        }
    }
}
