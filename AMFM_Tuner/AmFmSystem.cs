using Crestron.CRPC;
using Crestron.CRPC.Common;
using Crestron.SimplSharp;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AMFM_Tuner
{
    /// <summary>
    /// Bridges a control-panel client and the CRPC service: client join data goes in through
    /// FromClient, and service output comes back out through ToClient.
    /// </summary>
    public class AmFmSystem
    {
        DelegateFnString toClientCallback;
        public DelegateFnString d_ToClient { get { return toClientCallback; } set { toClientCallback = value; } }

        CrpcService myCRPCService = null;
        JoinTransportServerBase myJoinTransport = null;

        //********************  CRPC AmFm system

        public AmFmSystem() 
        {
            myCRPCService = CrpcService.Instance;
           
            myJoinTransport = new JoinTransportServerBase();
        }

        public void Initialize(string name)
        {
            // Call Initialize before AddTransport and RegisterObjects, because both of those rely
            // on the service set up here.
            myCRPCService.Initialize(name);
            
            myJoinTransport.Initialize(200, null); //null => no default logger
        }

        /// <summary>
        /// The Sendback hook is set before the transport is added, so replies have a path back to
        /// the client from the start.
        /// </summary>
        public void AddTransport()
        {
            //need to add callback a way to send messages back to the client
            myJoinTransport.Sendback = ToClient;

            //Adds the transport object to the CRPC service
            myCRPCService.Add(myJoinTransport);  

        }


        public void RegisterObjects(AmFmTransport transportObj, AmFmList listObj)
        {
            //a transport object to relay read only properties from list objects
            string transportName = transportObj.Name;

            //List object containing instances/items
            string listName = listObj.Name;

            //Add the transport object's name to the join transport's filter
            myJoinTransport.AddFilter(transportName);


            try
            {   //------Registers the Transport Object to the service
                // If this registration throws, the exception is rethrown and the list object below
                // is neither filtered nor registered.
                myCRPCService.RegisterObject<AmFmTransport>(transportName, transportObj);
            }
            catch (Exception ex)
            {
                string msg = String.Format("RegisterObjects  EXCEPTION  {0}", ex);
                throw;
            }

            //Add the list object's name to the join transport's filter
            myJoinTransport.AddFilter(listName);

            //Registers the List Object to the service
            myCRPCService.RegisterObject<AmFmList>(listName, listObj);


            // The transport object keeps the list name only after both registrations have
            // succeeded.
            transportObj.AmFmListName = listName; //need this in the transport obj for runtime
            
        }


         public void ToClient(string data)
        {
            // If no client callback has been assigned, outgoing data is silently dropped.
            if (d_ToClient != null)
                d_ToClient(new SimplSharpString(data));

        }

        public void FromClient(string data)
        {
            myJoinTransport.OnJoinData(data);
        }

    }
  

   
}
