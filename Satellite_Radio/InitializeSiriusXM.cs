/*
 * Connects the CRPC service singleton to a join transport so SiriusXM player and menu objects can
 * be registered by name. Packets passed to MessageIn go to the transport, and data the transport
 * sends back goes out through the MessageOut delegate.
 */
using Crestron.SimplSharp;
using Crestron.CRPC;

namespace Satellite_Radio
{
    public class InitializeSiriusXM
    {
        DelegateFnString _MessageOut;
        CrpcService myCRPCService = null;
        JoinTransportServerBase myTransport = null;

        /////////////////////////////////////////////////////////////////////////

        #region Delegates

        public DelegateFnString MessageOut { get { return _MessageOut; } set { _MessageOut = value; } }

        #endregion


        public InitializeSiriusXM()
        {
            myCRPCService = CrpcService.Instance;
            myTransport = new JoinTransportServerBase();

        }

        public void InitializeSiriusXMMain(string name)
        {
            myCRPCService.Initialize(name);
            myTransport.Initialize(200, null);
        }

        public void AddTransport()
        {
            // Sendback is set before the transport joins the service, so data the transport sends
            // back reaches MessageOut.
            myTransport.Sendback = new simplsharpstringcallback(myTransport_Sendback);
            myCRPCService.Add(myTransport);
        }

        public void myTransport_Sendback(string stream)
        {
            // If no MessageOut handler is assigned, outgoing data is dropped.
            if (MessageOut != null)
                MessageOut(new SimplSharpString(stream));
        }

        public void RegisterPlayerObject(SiriusXM MediaPlayer)
        {
            string name = MediaPlayer.Name;
            // The player's name is both its transport filter and its registration key.
            this.myTransport.AddFilter(name);
            this.myCRPCService.RegisterObject<SiriusXM>(name, MediaPlayer);
        }

        public void RegisterMenuObject(SiriusXMMenu MediaMenu, SiriusXM MediaPlayer)
        {
            string name = MediaMenu.Name;
            myTransport.AddFilter(name);
            myCRPCService.RegisterObject(name, MediaMenu);
            // Gives the player the menu's registered name.
            MediaPlayer.SiriusXMMenuName = name;
        }

        public void MessageIn(string pkt)
        {
            myTransport.OnJoinData(pkt);
        }
    }
}
