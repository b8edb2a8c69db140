/*
 * Publishes object directory changes as ObjectDirectoryChanged events, one object per event. Each
 * event's data holds both an ObjectsAdded list and an ObjectsRemoved list. The object's entry from
 * BuildGetObjectsDictionary goes into one list and the other stays empty.
 */
using System;
using Crestron.CRPC.Common;

namespace Crestron.CRPC
{
	[CrpcObject("CD773BC0-3EAB-4E76-9B5E-1A11EA5BF368", Version = "1.0")]
	public class CrpcServiceObject
	{
		/// <summary>
		/// Adding object X yields {ObjectsAdded: [entry for X], ObjectsRemoved: []}.
		/// </summary>
		internal void RaiseObjectDirectoryAddEvent(Common.ICrpcObject objentry)
		{
			var objectRemoved = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>(0);
			var objectAdded = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>(1);
			var param = new System.Collections.Generic.Dictionary<string, object>(2);

			var getObj = CrpcUtility.BuildGetObjectsDictionary(objentry);
			objectAdded.Add(getObj);
			param["ObjectsAdded"] = objectAdded;
			param["ObjectsRemoved"] = objectRemoved;

			Common.ObjectDirectoryChangedEventArgs args = new ObjectDirectoryChangedEventArgs(param);
			OnRaiseObjectDirectoryChangedEvent(args);
		}

		/// <summary>
		/// Mirror of the add case: the built entry goes under ObjectsRemoved and the empty list
		/// under ObjectsAdded.
		/// </summary>
		internal void RaiseObjectDirectoryRemovedEvent(Common.ICrpcObject objentry)
		{
			var objectAdded = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>(0);
			var objectRemoved = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>(1);
			var param = new System.Collections.Generic.Dictionary<string, object>(2);

			var getObj = CrpcUtility.BuildGetObjectsDictionary(objentry);
			objectRemoved.Add(getObj);
			param["ObjectsAdded"] = objectAdded;
			param["ObjectsRemoved"] = objectRemoved;

			Common.ObjectDirectoryChangedEventArgs args = new ObjectDirectoryChangedEventArgs(param);
			OnRaiseObjectDirectoryChangedEvent(args);
		}

		void OnRaiseObjectDirectoryChangedEvent(ObjectDirectoryChangedEventArgs args)
		{
			// An exception from a subscriber is discarded. It also ends the multicast call, so
			// subscribers later in the list are skipped for that event.
			try
			{
				// Copying the delegate to a local keeps the null check and the call on the same
				// value if a subscriber detaches between them.
				CrpcEventHandler<Common.ObjectDirectoryChangedEventArgs> handler = ObjectDirectoryChanged;
				if (handler != null) handler(this, args);
			}
			catch (Exception)
			{
			}
		}


		[CrpcMember]
		public event CrpcEventHandler<Common.ObjectDirectoryChangedEventArgs> ObjectDirectoryChanged;
	}
}
