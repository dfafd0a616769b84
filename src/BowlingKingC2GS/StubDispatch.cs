/*
 * Turns each received message into a call on one of this stub's handler delegates.
 * ProcessReceivedMessage reads an RMI ID from the message's current read offset and picks the
 * matching case among IDs 3001 through 3075. The chosen case builds an RmiContext from the
 * received message, unmarshals the parameters in a fixed order and invokes the delegate with the
 * remote host ID, the context and those values. Around each call, two flags of the class decide
 * whether a text summary goes to NotifyCallFromStub and whether the call is timed through
 * BeforeRmiInvocation and AfterRmiInvocation. A message with no readable ID or an unknown ID gets
 * its read offset restored and the method returns false, so the caller can route it elsewhere.
 */
namespace BowlingKingC2GS
{

	public partial class Stub:Nettention.Proud.RmiStub
	{

		/// <summary>
		/// Process the received message delegated by Proud.CNetClient. If the message carries a valid RMI invocation packet, invokes corresponding RMI and returns True. Otherwise, returns False.
		/// </summary>
		public override bool ProcessReceivedMessage(Nettention.Proud.ReceivedMessage pa, object hostTag)
		{
			// The sender's host ID is read once and reused. It becomes the first argument of every
			// handler and is stamped into each profiling summary, while each RmiContext copies
			// pa.RemoteHostID again on its own.
			Nettention.Proud.HostID remote = pa.RemoteHostID;
			// A message with no known sender is not rejected. The warning is shown and decoding
			// continues exactly as for any other sender.
			if(remote == Nettention.Proud.HostID.HostID_None)
			{
				// The warning receives the HostID_None value itself; control then falls through to
				// reading the RMI ID.
				ShowUnknownHostIDWarning(remote);
			}
			// Every read below advances this one message's read offset, so the RMI ID and then
			// each parameter are taken from the same cursor in sequence.
			Nettention.Proud.Message msg = pa.ReadOnlyMessage;
			// The offset is saved before anything is read so that both rejection paths can rewind.
			// A caller that then offers the same message to another handler sees it positioned as
			// it was on entry.
			int oldReadOffset = msg.ReadOffset;
			// Starting from RmiID_None keeps the variable definitely assigned before the out call;
			// its value only matters once Read has succeeded.
			Nettention.Proud.RmiID rmiID = Nettention.Proud.RmiID.RmiID_None;
			// A false result from Read means no RMI ID could be taken from the message, and the
			// message is treated as not belonging to this stub.
			if(msg.Read(out rmiID)==false)
			{
				// Not a notation of RMI packet.
				msg.ReadOffset = oldReadOffset;
				// False tells the caller that this stub did not consume the message.
				return false;
			}
			else switch(rmiID)
			{
				// ID 3001 dispatches to RequestLogin. It is the only case that passes its name as
				// the string literal "RequestLogin" rather than an RmiName_ constant, and that
				// literal appears five times in this case, so a rename has to change all five.
				case (Nettention.Proud.RmiID)3001:
					{
						// Each case builds a fresh context. The braces around each case body give
						// locals such as __rmiContext, __ticks and __summary their own scope,
						// which C# requires here because all switch sections otherwise share one
						// declaration space and every case reuses these names.
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						// The context carries facts about this one message to the handler as its
						// second argument: the sender, whether the message arrived relayed, the
						// caller's host tag, and the encryption and compression modes it came
						// with.
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						string strMyName;
						// Parameters must be read in exactly the order and types the sender wrote
						// them, here the string first and then the int. Swapping the reads or
						// changing a declared type would shift every later field.
						Nettention.Proud.Marshaler.Read(msg, out strMyName);
						int myLvl;
						// myLvl is the last field of this call, so the message is positioned just
						// past it when PostCheckReadMessage receives it below.
						Nettention.Proud.Marshaler.Read(msg, out myLvl);

						// User Message Handler
						core.PostCheckReadMessage(msg, "RequestLogin");


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							// The notify text is built only while enableNotifyCallFromStub is set,
							// so none of this string work runs otherwise.
							string __text=string.Empty;
							// Each parameter is appended followed by a comma, so the text always
							// ends in a comma. With strMyName "abc" and myLvl 7, the text becomes
							// "abc,7,".
							__text += strMyName.ToString() + ",";
							__text += myLvl.ToString() + ",";
							// The ID cast here repeats the case label, 3001; the two must stay
							// equal if the case is ever renumbered.
							NotifyCallFromStub( (Nettention.Proud.RmiID)3001, "RequestLogin", __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							// The before-summary is created and raised only while profiling is
							// enabled. It carries the ID, name, sender and host tag but no timing.
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3001;
							__summary.rmiName = "RequestLogin";
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							// BeforeRmiInvocation is raised before the start time below is taken,
							// so time spent in its subscribers is not counted in elapsedTime.
							BeforeRmiInvocation.Invoke(__summary);
						}

						// The start time in milliseconds is read even when profiling is off,
						// although only the after-summary uses it.
						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// The handler receives the sender, the context and then the unmarshalled
						// values in wire order. A false result only produces a warning; it never
						// changes what ProcessReceivedMessage returns.
						bool __ret = RequestLogin.Invoke( remote, __rmiContext, strMyName, myLvl);
						if ( __ret == false )
						{
							// This is only a warning. The message still counts as consumed, and
							// the method still returns true after the break.
							core.ShowNotImplementedRmiWarning("RequestLogin");

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3001;
							__summary.rmiName = "RequestLogin";
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							// The measured span covers the handler and, when the handler returned
							// false, the warning call as well, since both run before this
							// subtraction. A start of 1000 ms and an end of 1012 ms record an
							// elapsedTime of 12.
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							// AfterRmiInvocation gets the same ID, name, sender and tag as the
							// before-summary plus the elapsed time, so subscribers can pair the
							// two summaries.
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					// The break leads to the shared return true at the end. Every matched case
					// ends this way, whatever its handler returned.
					break;

				// ID 3002, LogoutNotify, has no parameters, so PostCheckReadMessage receives the
				// message positioned right after the RMI ID.
				case (Nettention.Proud.RmiID)3002:
					{
						// From here on, each case names its RMI through an RmiName_ constant, so a
						// rename happens in one place rather than in each call below.
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_LogoutNotify);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							// With no parameters the notify text stays empty instead of ending in
							// a comma.
							string __text=string.Empty;
							NotifyCallFromStub( (Nettention.Proud.RmiID)3002, RmiName_LogoutNotify, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3002;
							__summary.rmiName = RmiName_LogoutNotify;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// LogoutNotify receives only the sender and the context.
						bool __ret = LogoutNotify.Invoke( remote, __rmiContext );
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_LogoutNotify);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3002;
							__summary.rmiName = RmiName_LogoutNotify;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3003, JoinLaneReq, reads five fields in the order byte, int, bool, bool, int.
				case (Nettention.Proud.RmiID)3003:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						byte bPlayerMax;
						// bPlayerMax is read as a byte, so it holds 0 to 255; its declared type
						// selects the Read overload, and changing it would change how much of the
						// message is consumed.
						Nettention.Proud.Marshaler.Read(msg, out bPlayerMax);
						int nRealLv;
						Nettention.Proud.Marshaler.Read(msg, out nRealLv);
						bool bParty;
						// bParty and bNowPlay have the same type and are read back to back, so
						// nothing in the reads would notice if the sender had written them in the
						// other order.
						Nettention.Proud.Marshaler.Read(msg, out bParty);
						bool bNowPlay;
						Nettention.Proud.Marshaler.Read(msg, out bNowPlay);
						int nCardMon;
						// nCardMon is the last field; the message is positioned just past it when
						// it is handed to PostCheckReadMessage.
						Nettention.Proud.Marshaler.Read(msg, out nCardMon);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_JoinLaneReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// Bools print as True or False, so the values 4, 10, true, false and 0
							// produce "4,10,True,False,0,".
							__text += bPlayerMax.ToString() + ",";
							__text += nRealLv.ToString() + ",";
							__text += bParty.ToString() + ",";
							__text += bNowPlay.ToString() + ",";
							__text += nCardMon.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3003, RmiName_JoinLaneReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3003;
							__summary.rmiName = RmiName_JoinLaneReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// JoinLaneReq receives the five values in the same order they were read.
						bool __ret = JoinLaneReq.Invoke( remote, __rmiContext, bPlayerMax, nRealLv, bParty, bNowPlay, nCardMon);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_JoinLaneReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3003;
							__summary.rmiName = RmiName_JoinLaneReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3004, NotifyCancelJoinLane, carries a single int, nReason.
				case (Nettention.Proud.RmiID)3004:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						int nReason;
						Nettention.Proud.Marshaler.Read(msg, out nReason);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_NotifyCancelJoinLane);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// For nReason 2 the text is "2,".
							__text += nReason.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3004, RmiName_NotifyCancelJoinLane, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3004;
							__summary.rmiName = RmiName_NotifyCancelJoinLane;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// nReason reaches the handler unchanged; no range is checked at this
						// level.
						bool __ret = NotifyCancelJoinLane.Invoke( remote, __rmiContext, nReason);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_NotifyCancelJoinLane);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3004;
							__summary.rmiName = RmiName_NotifyCancelJoinLane;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3005, NotifyLeaveLane, has the same single-int layout as 3004. It goes to a
				// different delegate, so only the ID, not the payload, decides which handler runs.
				case (Nettention.Proud.RmiID)3005:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						int nReason;
						Nettention.Proud.Marshaler.Read(msg, out nReason);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_NotifyLeaveLane);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// A negative reason such as -1 appears as "-1," in the text.
							__text += nReason.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3005, RmiName_NotifyLeaveLane, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3005;
							__summary.rmiName = RmiName_NotifyLeaveLane;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// NotifyLeaveLane is called with the same three kinds of argument as
						// NotifyCancelJoinLane: sender, context and one int.
						bool __ret = NotifyLeaveLane.Invoke( remote, __rmiContext, nReason);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_NotifyLeaveLane);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3005;
							__summary.rmiName = RmiName_NotifyLeaveLane;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3006, ReBattleReq, carries one int named nPos.
				case (Nettention.Proud.RmiID)3006:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						int nPos;
						Nettention.Proud.Marshaler.Read(msg, out nPos);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_ReBattleReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// For nPos 3 the text is "3,".
							__text += nPos.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3006, RmiName_ReBattleReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3006;
							__summary.rmiName = RmiName_ReBattleReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// ReBattleReq receives nPos exactly as it was read.
						bool __ret = ReBattleReq.Invoke( remote, __rmiContext, nPos);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_ReBattleReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3006;
							__summary.rmiName = RmiName_ReBattleReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3007, ReadyToStartAck, carries an int followed by a bool.
				case (Nettention.Proud.RmiID)3007:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						int nPos;
						Nettention.Proud.Marshaler.Read(msg, out nPos);
						bool bStatus;
						// bStatus comes after nPos on the wire, so it is read second; reading the
						// bool first would take bytes that belong to the int.
						Nettention.Proud.Marshaler.Read(msg, out bStatus);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_ReadyToStartAck);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += nPos.ToString() + ",";
							// For nPos 1 and bStatus true the text is "1,True,".
							__text += bStatus.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3007, RmiName_ReadyToStartAck, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3007;
							__summary.rmiName = RmiName_ReadyToStartAck;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// ReadyToStartAck receives nPos and then bStatus, in wire order.
						bool __ret = ReadyToStartAck.Invoke( remote, __rmiContext, nPos, bStatus);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_ReadyToStartAck);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3007;
							__summary.rmiName = RmiName_ReadyToStartAck;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3008, UseItemReq, carries two ints and then a bool.
				case (Nettention.Proud.RmiID)3008:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						int nEquipList;
						Nettention.Proud.Marshaler.Read(msg, out nEquipList);
						int nItemList;
						// nEquipList and nItemList are each a single int here; no collection is
						// unmarshalled in this case.
						Nettention.Proud.Marshaler.Read(msg, out nItemList);
						bool bEqualize;
						// bEqualize is the last field; the message then goes to
						// PostCheckReadMessage positioned just past it.
						Nettention.Proud.Marshaler.Read(msg, out bEqualize);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_UseItemReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += nEquipList.ToString() + ",";
							__text += nItemList.ToString() + ",";
							// For 3, 5 and false the text is "3,5,False,".
							__text += bEqualize.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3008, RmiName_UseItemReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3008;
							__summary.rmiName = RmiName_UseItemReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// UseItemReq receives the three values in the order they were read.
						bool __ret = UseItemReq.Invoke( remote, __rmiContext, nEquipList, nItemList, bEqualize);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_UseItemReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3008;
							__summary.rmiName = RmiName_UseItemReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3009, SendBallPath, carries an int, a short and one MelmeRen.CBowlingVector.
				case (Nettention.Proud.RmiID)3009:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						int nPos;
						Nettention.Proud.Marshaler.Read(msg, out nPos);
						short nOffSetPosX;
						// nOffSetPosX is a short, narrower than nPos, and must stay short to keep
						// the vector read that follows aligned.
						Nettention.Proud.Marshaler.Read(msg, out nOffSetPosX);
						MelmeRen.CBowlingVector cBowlPath;
						// The vector is decoded by MelmeRen.CMyMarshaler rather than the library
						// Marshaler used for the built-in types. The overload is chosen by the out
						// parameter's type, and both marshalers advance the same message.
						MelmeRen.CMyMarshaler.Read(msg, out cBowlPath);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_SendBallPath);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += nPos.ToString() + ",";
							__text += nOffSetPosX.ToString() + ",";
							// The vector contributes whatever its own ToString returns, followed
							// by a comma.
							__text += cBowlPath.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3009, RmiName_SendBallPath, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3009;
							__summary.rmiName = RmiName_SendBallPath;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// SendBallPath receives nPos, nOffSetPosX and cBowlPath in wire order.
						bool __ret = SendBallPath.Invoke( remote, __rmiContext, nPos, nOffSetPosX, cBowlPath);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_SendBallPath);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3009;
							__summary.rmiName = RmiName_SendBallPath;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3010, SendPinPath, starts with the same int and short as 3009, but its third
				// field is a List of CBowlingVector instead of a single vector.
				case (Nettention.Proud.RmiID)3010:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						int nPos;
						Nettention.Proud.Marshaler.Read(msg, out nPos);
						short nOffSetPosX;
						Nettention.Proud.Marshaler.Read(msg, out nOffSetPosX);
						System.Collections.Generic.List<MelmeRen.CBowlingVector> cPin;
						// The list overload of CMyMarshaler reads the whole collection in one
						// call; how it finds the number of elements is decided inside that
						// overload.
						MelmeRen.CMyMarshaler.Read(msg, out cPin);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_SendPinPath);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += nPos.ToString() + ",";
							__text += nOffSetPosX.ToString() + ",";
							// cPin contributes whatever List's ToString returns.
							__text += cPin.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3010, RmiName_SendPinPath, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3010;
							__summary.rmiName = RmiName_SendPinPath;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// SendPinPath receives the decoded list itself, not a copy made here.
						bool __ret = SendPinPath.Invoke( remote, __rmiContext, nPos, nOffSetPosX, cPin);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_SendPinPath);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3010;
							__summary.rmiName = RmiName_SendPinPath;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3011, SendScore, reads six fields, the most of any case here: an int, three
				// bytes, a List of bool and a bool.
				case (Nettention.Proud.RmiID)3011:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						int nPos;
						Nettention.Proud.Marshaler.Read(msg, out nPos);
						byte cStrike;
						Nettention.Proud.Marshaler.Read(msg, out cStrike);
						byte cSpare;
						// cStrike, cSpare and cGutter share one type, so their relative order is
						// kept only by these reads matching the sender's writes.
						Nettention.Proud.Marshaler.Read(msg, out cSpare);
						byte cGutter;
						Nettention.Proud.Marshaler.Read(msg, out cGutter);
						System.Collections.Generic.List<bool> bHit;
						// bHit is the only field in this case decoded by CMyMarshaler; the fields
						// on either side of it use the library Marshaler on the same message.
						MelmeRen.CMyMarshaler.Read(msg, out bHit);
						bool bEqual;
						// bEqual is read after the list, so it depends on the list overload
						// consuming exactly the list's own bytes.
						Nettention.Proud.Marshaler.Read(msg, out bEqual);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_SendScore);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += nPos.ToString() + ",";
							__text += cStrike.ToString() + ",";
							__text += cSpare.ToString() + ",";
							__text += cGutter.ToString() + ",";
							__text += bHit.ToString() + ",";
							// For nPos 0, cStrike 2, cSpare 1, cGutter 0 and bEqual true, the text
							// begins "0,2,1,0," and ends "True,", with the list's ToString output
							// in between.
							__text += bEqual.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3011, RmiName_SendScore, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3011;
							__summary.rmiName = RmiName_SendScore;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// SendScore receives all six values, in the same order as the reads above.
						bool __ret = SendScore.Invoke( remote, __rmiContext, nPos, cStrike, cSpare, cGutter, bHit, bEqual);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_SendScore);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3011;
							__summary.rmiName = RmiName_SendScore;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3012, SendChat, carries an int followed by a string.
				case (Nettention.Proud.RmiID)3012:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						int nPos;
						Nettention.Proud.Marshaler.Read(msg, out nPos);
						string strChat;
						// strChat comes second, so it is read only after the four-byte-wide int
						// type has been consumed.
						Nettention.Proud.Marshaler.Read(msg, out strChat);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_SendChat);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += nPos.ToString() + ",";
							// The chat string is copied into the text as it is, so a comma inside
							// it looks like a separator. For nPos 1 and "hi, all", the text is
							// "1,hi, all,".
							__text += strChat.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3012, RmiName_SendChat, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3012;
							__summary.rmiName = RmiName_SendChat;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// SendChat receives nPos and strChat in wire order.
						bool __ret = SendChat.Invoke( remote, __rmiContext, nPos, strChat);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_SendChat);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3012;
							__summary.rmiName = RmiName_SendChat;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3013, StageUserCntReq, has no parameters; only the RMI ID has been read when
				// PostCheckReadMessage is called.
				case (Nettention.Proud.RmiID)3013:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_StageUserCntReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// The notify text stays empty for this parameterless call.
							NotifyCallFromStub( (Nettention.Proud.RmiID)3013, RmiName_StageUserCntReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3013;
							__summary.rmiName = RmiName_StageUserCntReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// StageUserCntReq receives only the sender and the context.
						bool __ret = StageUserCntReq.Invoke( remote, __rmiContext);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_StageUserCntReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3013;
							__summary.rmiName = RmiName_StageUserCntReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3014, RequestAutoTestClientLogin, also has no parameters.
				case (Nettention.Proud.RmiID)3014:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_RequestAutoTestClientLogin);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// No values are appended, so NotifyCallFromStub receives an empty
							// string.
							NotifyCallFromStub( (Nettention.Proud.RmiID)3014, RmiName_RequestAutoTestClientLogin, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3014;
							__summary.rmiName = RmiName_RequestAutoTestClientLogin;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// RequestAutoTestClientLogin is called with the sender and context alone.
						bool __ret = RequestAutoTestClientLogin.Invoke( remote, __rmiContext);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_RequestAutoTestClientLogin);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3014;
							__summary.rmiName = RmiName_RequestAutoTestClientLogin;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3015, SendFrameInfo_Test, carries one string, named strChat as in 3012, but
				// with no int before it.
				case (Nettention.Proud.RmiID)3015:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						string strChat;
						Nettention.Proud.Marshaler.Read(msg, out strChat);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_SendFrameInfo_Test);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// A string "abc" yields the text "abc,".
							__text += strChat.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3015, RmiName_SendFrameInfo_Test, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3015;
							__summary.rmiName = RmiName_SendFrameInfo_Test;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// SendFrameInfo_Test receives the single string.
						bool __ret = SendFrameInfo_Test.Invoke( remote, __rmiContext, strChat);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_SendFrameInfo_Test);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3015;
							__summary.rmiName = RmiName_SendFrameInfo_Test;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3016, RefreshActorDataReq, carries one List of byte named val, decoded by
				// CMyMarshaler.
				case (Nettention.Proud.RmiID)3016:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						System.Collections.Generic.List<byte> val;
						// The element type byte selects this overload; 3019 and 3025 use the same
						// local name for a List of string, and 3050 for a List of int.
						MelmeRen.CMyMarshaler.Read(msg, out val);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_RefreshActorDataReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// val contributes whatever List's ToString returns.
							__text += val.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3016, RmiName_RefreshActorDataReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3016;
							__summary.rmiName = RmiName_RefreshActorDataReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// RefreshActorDataReq receives the decoded list.
						bool __ret = RefreshActorDataReq.Invoke( remote, __rmiContext, val);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_RefreshActorDataReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3016;
							__summary.rmiName = RmiName_RefreshActorDataReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3017, PlaySlotMachineReq, carries one byte, bBaseNum.
				case (Nettention.Proud.RmiID)3017:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						byte bBaseNum;
						Nettention.Proud.Marshaler.Read(msg, out bBaseNum);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_PlaySlotMachineReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// A byte prints as a decimal number, so 3 gives "3,".
							__text += bBaseNum.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3017, RmiName_PlaySlotMachineReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3017;
							__summary.rmiName = RmiName_PlaySlotMachineReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// PlaySlotMachineReq receives bBaseNum as a byte, within 0 to 255.
						bool __ret = PlaySlotMachineReq.Invoke( remote, __rmiContext, bBaseNum);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_PlaySlotMachineReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3017;
							__summary.rmiName = RmiName_PlaySlotMachineReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3018, CollectChipReq, carries one byte, bGame.
				case (Nettention.Proud.RmiID)3018:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						byte bGame;
						Nettention.Proud.Marshaler.Read(msg, out bGame);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_CollectChipReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// For bGame 1 the text is "1,".
							__text += bGame.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3018, RmiName_CollectChipReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3018;
							__summary.rmiName = RmiName_CollectChipReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// CollectChipReq receives the byte unchanged.
						bool __ret = CollectChipReq.Invoke( remote, __rmiContext, bGame);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_CollectChipReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3018;
							__summary.rmiName = RmiName_CollectChipReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3019, NotifyFacebookInviteFriends, carries one List of string decoded by
				// CMyMarshaler.
				case (Nettention.Proud.RmiID)3019:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						System.Collections.Generic.List<string> val;
						// The string element type selects the list overload used here.
						MelmeRen.CMyMarshaler.Read(msg, out val);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_NotifyFacebookInviteFriends);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// The list is represented by its ToString output plus a comma.
							__text += val.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3019, RmiName_NotifyFacebookInviteFriends, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3019;
							__summary.rmiName = RmiName_NotifyFacebookInviteFriends;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// NotifyFacebookInviteFriends receives the decoded list.
						bool __ret = NotifyFacebookInviteFriends.Invoke( remote, __rmiContext, val);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_NotifyFacebookInviteFriends);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3019;
							__summary.rmiName = RmiName_NotifyFacebookInviteFriends;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3020, NotifyStoreRate, carries no parameters.
				case (Nettention.Proud.RmiID)3020:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_NotifyStoreRate);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// The text sent for this call is empty.
							NotifyCallFromStub( (Nettention.Proud.RmiID)3020, RmiName_NotifyStoreRate, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3020;
							__summary.rmiName = RmiName_NotifyStoreRate;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// NotifyStoreRate receives only the sender and the context.
						bool __ret = NotifyStoreRate.Invoke( remote, __rmiContext);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_NotifyStoreRate);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3020;
							__summary.rmiName = RmiName_NotifyStoreRate;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3021, NotifyFacebookLogin, carries two strings: strFacebookToken and then
				// strInviteCode.
				case (Nettention.Proud.RmiID)3021:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						string strFacebookToken;
						Nettention.Proud.Marshaler.Read(msg, out strFacebookToken);
						string strInviteCode;
						// Both fields are strings read back to back, so a reversed order on the
						// sender's side would not be caught by the reads.
						Nettention.Proud.Marshaler.Read(msg, out strInviteCode);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_NotifyFacebookLogin);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// For the values "t1" and "c2" the text is "t1,c2,".
							__text += strFacebookToken.ToString() + ",";
							__text += strInviteCode.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3021, RmiName_NotifyFacebookLogin, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3021;
							__summary.rmiName = RmiName_NotifyFacebookLogin;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// NotifyFacebookLogin receives the two strings in wire order.
						bool __ret = NotifyFacebookLogin.Invoke( remote, __rmiContext, strFacebookToken, strInviteCode);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_NotifyFacebookLogin);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3021;
							__summary.rmiName = RmiName_NotifyFacebookLogin;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3022, NotifyFacebookLikeIt, carries no parameters.
				case (Nettention.Proud.RmiID)3022:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_NotifyFacebookLikeIt);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// The notify text stays empty.
							NotifyCallFromStub( (Nettention.Proud.RmiID)3022, RmiName_NotifyFacebookLikeIt, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3022;
							__summary.rmiName = RmiName_NotifyFacebookLikeIt;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// NotifyFacebookLikeIt is called with sender and context only.
						bool __ret = NotifyFacebookLikeIt.Invoke( remote, __rmiContext);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_NotifyFacebookLikeIt);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3022;
							__summary.rmiName = RmiName_NotifyFacebookLikeIt;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3023, NotifyFacebookFeedMsg, carries no parameters either.
				case (Nettention.Proud.RmiID)3023:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_NotifyFacebookFeedMsg);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// Nothing is appended, so the text is an empty string.
							NotifyCallFromStub( (Nettention.Proud.RmiID)3023, RmiName_NotifyFacebookFeedMsg, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3023;
							__summary.rmiName = RmiName_NotifyFacebookFeedMsg;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// NotifyFacebookFeedMsg receives just the sender and the context.
						bool __ret = NotifyFacebookFeedMsg.Invoke( remote, __rmiContext);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_NotifyFacebookFeedMsg);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3023;
							__summary.rmiName = RmiName_NotifyFacebookFeedMsg;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3024, NotifyAchievement, carries one byte, cVill.
				case (Nettention.Proud.RmiID)3024:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						byte cVill;
						Nettention.Proud.Marshaler.Read(msg, out cVill);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_NotifyAchievement);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// For cVill 12 the text is "12,".
							__text += cVill.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3024, RmiName_NotifyAchievement, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3024;
							__summary.rmiName = RmiName_NotifyAchievement;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// NotifyAchievement receives cVill as read.
						bool __ret = NotifyAchievement.Invoke( remote, __rmiContext, cVill);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_NotifyAchievement);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3024;
							__summary.rmiName = RmiName_NotifyAchievement;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3025, RequestFriendsInfo, has the same List of string layout as 3019 but
				// dispatches to a different delegate.
				case (Nettention.Proud.RmiID)3025:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						System.Collections.Generic.List<string> val;
						// The same CMyMarshaler overload as in 3019 decodes this list.
						MelmeRen.CMyMarshaler.Read(msg, out val);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_RequestFriendsInfo);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += val.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3025, RmiName_RequestFriendsInfo, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3025;
							__summary.rmiName = RmiName_RequestFriendsInfo;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// RequestFriendsInfo receives the decoded list.
						bool __ret = RequestFriendsInfo.Invoke( remote, __rmiContext, val);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_RequestFriendsInfo);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3025;
							__summary.rmiName = RmiName_RequestFriendsInfo;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3026, InviteInGameFriendReq, carries one int, nfbID.
				case (Nettention.Proud.RmiID)3026:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						int nfbID;
						Nettention.Proud.Marshaler.Read(msg, out nfbID);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_InviteInGameFriendReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// For nfbID 42 the text is "42,".
							__text += nfbID.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3026, RmiName_InviteInGameFriendReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3026;
							__summary.rmiName = RmiName_InviteInGameFriendReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// InviteInGameFriendReq receives nfbID unchanged.
						bool __ret = InviteInGameFriendReq.Invoke( remote, __rmiContext, nfbID);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_InviteInGameFriendReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3026;
							__summary.rmiName = RmiName_InviteInGameFriendReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// IDs 3027 and 3028 share one layout, strFacebookToken followed by an int nfbID,
				// and differ only in the delegate they call.
				case (Nettention.Proud.RmiID)3027:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						string strFacebookToken;
						Nettention.Proud.Marshaler.Read(msg, out strFacebookToken);
						int nfbID;
						// nfbID follows the string, so it is read only after the whole string has
						// been consumed.
						Nettention.Proud.Marshaler.Read(msg, out nfbID);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_AcceptInviteInGameFriendReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += strFacebookToken.ToString() + ",";
							// For "t" and 5 the text is "t,5,".
							__text += nfbID.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3027, RmiName_AcceptInviteInGameFriendReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3027;
							__summary.rmiName = RmiName_AcceptInviteInGameFriendReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// AcceptInviteInGameFriendReq receives the token and then nfbID.
						bool __ret = AcceptInviteInGameFriendReq.Invoke( remote, __rmiContext, strFacebookToken, nfbID);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_AcceptInviteInGameFriendReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3027;
							__summary.rmiName = RmiName_AcceptInviteInGameFriendReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3028, RefuseInviteInGameFriendReq, repeats the 3027 layout.
				case (Nettention.Proud.RmiID)3028:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						string strFacebookToken;
						Nettention.Proud.Marshaler.Read(msg, out strFacebookToken);
						int nfbID;
						// The int comes after the string here too.
						Nettention.Proud.Marshaler.Read(msg, out nfbID);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_RefuseInviteInGameFriendReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += strFacebookToken.ToString() + ",";
							__text += nfbID.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3028, RmiName_RefuseInviteInGameFriendReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3028;
							__summary.rmiName = RmiName_RefuseInviteInGameFriendReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// RefuseInviteInGameFriendReq receives the same two values as its 3027
						// counterpart.
						bool __ret = RefuseInviteInGameFriendReq.Invoke( remote, __rmiContext, strFacebookToken, nfbID);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_RefuseInviteInGameFriendReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3028;
							__summary.rmiName = RmiName_RefuseInviteInGameFriendReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// IDs 3029 and 3030 each carry just strFacebookToken.
				case (Nettention.Proud.RmiID)3029:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						string strFacebookToken;
						Nettention.Proud.Marshaler.Read(msg, out strFacebookToken);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_BlockFriendReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// A token "t" gives the text "t,".
							__text += strFacebookToken.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3029, RmiName_BlockFriendReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3029;
							__summary.rmiName = RmiName_BlockFriendReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// BlockFriendReq receives the single string.
						bool __ret = BlockFriendReq.Invoke( remote, __rmiContext, strFacebookToken);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_BlockFriendReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3029;
							__summary.rmiName = RmiName_BlockFriendReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3030, UnBlockFriendReq, reads the same single string as 3029.
				case (Nettention.Proud.RmiID)3030:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						string strFacebookToken;
						Nettention.Proud.Marshaler.Read(msg, out strFacebookToken);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_UnBlockFriendReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// The text holds the token followed by a comma.
							__text += strFacebookToken.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3030, RmiName_UnBlockFriendReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3030;
							__summary.rmiName = RmiName_UnBlockFriendReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// UnBlockFriendReq receives the token.
						bool __ret = UnBlockFriendReq.Invoke( remote, __rmiContext, strFacebookToken);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_UnBlockFriendReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3030;
							__summary.rmiName = RmiName_UnBlockFriendReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3031, JoinFriendBattleReq, carries a string, two ints and a bool.
				case (Nettention.Proud.RmiID)3031:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						string strFacebookToken;
						Nettention.Proud.Marshaler.Read(msg, out strFacebookToken);
						int nChipGame;
						Nettention.Proud.Marshaler.Read(msg, out nChipGame);
						int myLvl;
						// nChipGame and myLvl are both ints read one after the other, so their
						// order is fixed only by agreement with the sender.
						Nettention.Proud.Marshaler.Read(msg, out myLvl);
						bool bInGameMode;
						// bInGameMode is the final field.
						Nettention.Proud.Marshaler.Read(msg, out bInGameMode);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_JoinFriendBattleReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += strFacebookToken.ToString() + ",";
							__text += nChipGame.ToString() + ",";
							__text += myLvl.ToString() + ",";
							// For "t", 2, 15 and true the text is "t,2,15,True,".
							__text += bInGameMode.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3031, RmiName_JoinFriendBattleReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3031;
							__summary.rmiName = RmiName_JoinFriendBattleReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// JoinFriendBattleReq receives the four values in wire order.
						bool __ret = JoinFriendBattleReq.Invoke( remote, __rmiContext, strFacebookToken, nChipGame, myLvl, bInGameMode);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_JoinFriendBattleReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3031;
							__summary.rmiName = RmiName_JoinFriendBattleReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3032, NotifyCancelFriendBattle, carries a string and then an int nReason.
				case (Nettention.Proud.RmiID)3032:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						string strFacebookToken;
						Nettention.Proud.Marshaler.Read(msg, out strFacebookToken);
						int nReason;
						// nReason follows the token.
						Nettention.Proud.Marshaler.Read(msg, out nReason);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_NotifyCancelFriendBattle);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += strFacebookToken.ToString() + ",";
							// For "t" and 3 the text is "t,3,".
							__text += nReason.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3032, RmiName_NotifyCancelFriendBattle, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3032;
							__summary.rmiName = RmiName_NotifyCancelFriendBattle;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// NotifyCancelFriendBattle receives the token and then nReason.
						bool __ret = NotifyCancelFriendBattle.Invoke( remote, __rmiContext, strFacebookToken, nReason);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_NotifyCancelFriendBattle);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3032;
							__summary.rmiName = RmiName_NotifyCancelFriendBattle;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3033, AcceptFriendBattleReq, carries a string and an int named _myLv.
				case (Nettention.Proud.RmiID)3033:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						string strFacebookToken;
						Nettention.Proud.Marshaler.Read(msg, out strFacebookToken);
						int _myLv;
						// _myLv sits in the second slot, the same position 3031 and 3034 use for
						// nChipGame; only the RMI ID tells these layouts apart.
						Nettention.Proud.Marshaler.Read(msg, out _myLv);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_AcceptFriendBattleReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += strFacebookToken.ToString() + ",";
							__text += _myLv.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3033, RmiName_AcceptFriendBattleReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3033;
							__summary.rmiName = RmiName_AcceptFriendBattleReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// AcceptFriendBattleReq receives the token and _myLv.
						bool __ret = AcceptFriendBattleReq.Invoke( remote, __rmiContext, strFacebookToken, _myLv);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_AcceptFriendBattleReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3033;
							__summary.rmiName = RmiName_AcceptFriendBattleReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3034, RefuseFriendBattleReq, reads the first three fields of 3031 (token,
				// nChipGame, myLvl) but has no bool at the end.
				case (Nettention.Proud.RmiID)3034:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						string strFacebookToken;
						Nettention.Proud.Marshaler.Read(msg, out strFacebookToken);
						int nChipGame;
						Nettention.Proud.Marshaler.Read(msg, out nChipGame);
						int myLvl;
						// myLvl is the last field of this case.
						Nettention.Proud.Marshaler.Read(msg, out myLvl);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_RefuseFriendBattleReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += strFacebookToken.ToString() + ",";
							__text += nChipGame.ToString() + ",";
							// For "t", 2 and 15 the text is "t,2,15,".
							__text += myLvl.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3034, RmiName_RefuseFriendBattleReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3034;
							__summary.rmiName = RmiName_RefuseFriendBattleReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// RefuseFriendBattleReq receives three values in wire order.
						bool __ret = RefuseFriendBattleReq.Invoke( remote, __rmiContext, strFacebookToken, nChipGame, myLvl);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_RefuseFriendBattleReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3034;
							__summary.rmiName = RmiName_RefuseFriendBattleReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3035, NotifyTwitterLogin, carries no parameters.
				case (Nettention.Proud.RmiID)3035:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_NotifyTwitterLogin);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// The text for this call is empty.
							NotifyCallFromStub( (Nettention.Proud.RmiID)3035, RmiName_NotifyTwitterLogin, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3035;
							__summary.rmiName = RmiName_NotifyTwitterLogin;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// NotifyTwitterLogin receives only the sender and the context.
						bool __ret = NotifyTwitterLogin.Invoke( remote, __rmiContext);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_NotifyTwitterLogin);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3035;
							__summary.rmiName = RmiName_NotifyTwitterLogin;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3036, NotifyChangeStage, carries one byte, _myIndex.
				case (Nettention.Proud.RmiID)3036:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						byte _myIndex;
						Nettention.Proud.Marshaler.Read(msg, out _myIndex);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_NotifyChangeStage);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// For _myIndex 4 the text is "4,".
							__text += _myIndex.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3036, RmiName_NotifyChangeStage, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3036;
							__summary.rmiName = RmiName_NotifyChangeStage;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// NotifyChangeStage receives the byte unchanged.
						bool __ret = NotifyChangeStage.Invoke( remote, __rmiContext, _myIndex);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_NotifyChangeStage);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3036;
							__summary.rmiName = RmiName_NotifyChangeStage;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3037, RequestOnlineFriendStageInfo, carries no parameters.
				case (Nettention.Proud.RmiID)3037:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_RequestOnlineFriendStageInfo);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// Nothing is appended, so the text is empty.
							NotifyCallFromStub( (Nettention.Proud.RmiID)3037, RmiName_RequestOnlineFriendStageInfo, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3037;
							__summary.rmiName = RmiName_RequestOnlineFriendStageInfo;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// RequestOnlineFriendStageInfo is called with sender and context only.
						bool __ret = RequestOnlineFriendStageInfo.Invoke( remote, __rmiContext);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_RequestOnlineFriendStageInfo);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3037;
							__summary.rmiName = RmiName_RequestOnlineFriendStageInfo;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// IDs 3038 and 3052 both read an int BallNum and then an int EquipNum, but
				// dispatch to different delegates.
				case (Nettention.Proud.RmiID)3038:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						int BallNum;
						Nettention.Proud.Marshaler.Read(msg, out BallNum);
						int EquipNum;
						// EquipNum is the second int; the two ints have the same type, so their
						// order rests on the sender.
						Nettention.Proud.Marshaler.Read(msg, out EquipNum);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_ChangeInGameEquipBallReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += BallNum.ToString() + ",";
							// For 1 and 8 the text is "1,8,".
							__text += EquipNum.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3038, RmiName_ChangeInGameEquipBallReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3038;
							__summary.rmiName = RmiName_ChangeInGameEquipBallReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// ChangeInGameEquipBallReq receives BallNum and then EquipNum.
						bool __ret = ChangeInGameEquipBallReq.Invoke( remote, __rmiContext, BallNum, EquipNum);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_ChangeInGameEquipBallReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3038;
							__summary.rmiName = RmiName_ChangeInGameEquipBallReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3039, NotifyADReward, carries one int, i32PassType.
				case (Nettention.Proud.RmiID)3039:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						int i32PassType;
						Nettention.Proud.Marshaler.Read(msg, out i32PassType);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_NotifyADReward);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// For the value 2 the text is "2,".
							__text += i32PassType.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3039, RmiName_NotifyADReward, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3039;
							__summary.rmiName = RmiName_NotifyADReward;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// NotifyADReward receives i32PassType unchanged.
						bool __ret = NotifyADReward.Invoke( remote, __rmiContext, i32PassType);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_NotifyADReward);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3039;
							__summary.rmiName = RmiName_NotifyADReward;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3040, RequestRankingList, carries a MelmeRen.RankingType read by
				// CMyMarshaler, followed by two ints.
				case (Nettention.Proud.RmiID)3040:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						MelmeRen.RankingType byType;
						// The RankingType comes first; the two ints after it are read by the
						// library Marshaler from the same message.
						MelmeRen.CMyMarshaler.Read(msg, out byType);
						int nPage;
						Nettention.Proud.Marshaler.Read(msg, out nPage);
						int nCount;
						// nCount is the last field of this case.
						Nettention.Proud.Marshaler.Read(msg, out nCount);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_RequestRankingList);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// byType's own ToString decides its part of the text; for nPage 1 and
							// nCount 20 the rest is "1,20,".
							__text += byType.ToString() + ",";
							__text += nPage.ToString() + ",";
							__text += nCount.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3040, RmiName_RequestRankingList, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3040;
							__summary.rmiName = RmiName_RequestRankingList;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// RequestRankingList receives byType, nPage and nCount in wire order.
						bool __ret = RequestRankingList.Invoke( remote, __rmiContext, byType, nPage, nCount);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_RequestRankingList);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3040;
							__summary.rmiName = RmiName_RequestRankingList;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3041, NotifyTwitterFeedMsg, carries one byte, _char2IconIdx.
				case (Nettention.Proud.RmiID)3041:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						byte _char2IconIdx;
						Nettention.Proud.Marshaler.Read(msg, out _char2IconIdx);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_NotifyTwitterFeedMsg);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// For the value 5 the text is "5,".
							__text += _char2IconIdx.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3041, RmiName_NotifyTwitterFeedMsg, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3041;
							__summary.rmiName = RmiName_NotifyTwitterFeedMsg;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// NotifyTwitterFeedMsg receives the byte as read.
						bool __ret = NotifyTwitterFeedMsg.Invoke( remote, __rmiContext, _char2IconIdx);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_NotifyTwitterFeedMsg);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3041;
							__summary.rmiName = RmiName_NotifyTwitterFeedMsg;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3042, RequestRankingReward, carries no parameters.
				case (Nettention.Proud.RmiID)3042:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_RequestRankingReward);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// The notify text stays empty.
							NotifyCallFromStub( (Nettention.Proud.RmiID)3042, RmiName_RequestRankingReward, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3042;
							__summary.rmiName = RmiName_RequestRankingReward;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// RequestRankingReward receives only the sender and the context.
						bool __ret = RequestRankingReward.Invoke( remote, __rmiContext);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_RequestRankingReward);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3042;
							__summary.rmiName = RmiName_RequestRankingReward;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3043, NewSendBallPath, keeps the 3009 layout of int, short and vector, but
				// its vector is a MelmeRen.CNewBowlingVector, so a different CMyMarshaler overload
				// decodes it.
				case (Nettention.Proud.RmiID)3043:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						int nPos;
						Nettention.Proud.Marshaler.Read(msg, out nPos);
						short nOffSetPosX;
						Nettention.Proud.Marshaler.Read(msg, out nOffSetPosX);
						MelmeRen.CNewBowlingVector cBowlPath;
						// The out type CNewBowlingVector is what selects the overload; declaring
						// CBowlingVector here would decode the data as the 3009 type instead.
						MelmeRen.CMyMarshaler.Read(msg, out cBowlPath);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_NewSendBallPath);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += nPos.ToString() + ",";
							__text += nOffSetPosX.ToString() + ",";
							// The vector adds its own ToString output to the text.
							__text += cBowlPath.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3043, RmiName_NewSendBallPath, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3043;
							__summary.rmiName = RmiName_NewSendBallPath;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// NewSendBallPath receives nPos, nOffSetPosX and the new vector type.
						bool __ret = NewSendBallPath.Invoke( remote, __rmiContext, nPos, nOffSetPosX, cBowlPath);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_NewSendBallPath);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3043;
							__summary.rmiName = RmiName_NewSendBallPath;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3044, NewSendPinPath, matches the 3010 layout, including a List of
				// CBowlingVector (not CNewBowlingVector), under different local names.
				case (Nettention.Proud.RmiID)3044:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						int i32Pos;
						Nettention.Proud.Marshaler.Read(msg, out i32Pos);
						short i32OffSet;
						// i32OffSet is read as a short, the same type as nOffSetPosX in 3010.
						Nettention.Proud.Marshaler.Read(msg, out i32OffSet);
						System.Collections.Generic.List<MelmeRen.CBowlingVector> cPin;
						// The list uses the same CMyMarshaler overload as in 3010.
						MelmeRen.CMyMarshaler.Read(msg, out cPin);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_NewSendPinPath);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += i32Pos.ToString() + ",";
							__text += i32OffSet.ToString() + ",";
							__text += cPin.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3044, RmiName_NewSendPinPath, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3044;
							__summary.rmiName = RmiName_NewSendPinPath;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// NewSendPinPath receives i32Pos, i32OffSet and the list.
						bool __ret = NewSendPinPath.Invoke( remote, __rmiContext, i32Pos, i32OffSet, cPin);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_NewSendPinPath);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3044;
							__summary.rmiName = RmiName_NewSendPinPath;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3045, ReqeuestRouletteStart, carries two ints, v1 and v2.
				case (Nettention.Proud.RmiID)3045:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						int v1;
						Nettention.Proud.Marshaler.Read(msg, out v1);
						int v2;
						// v2 is read second; both are ints, so their order depends only on the
						// sender.
						Nettention.Proud.Marshaler.Read(msg, out v2);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_ReqeuestRouletteStart);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += v1.ToString() + ",";
							// For 10 and 20 the text is "10,20,".
							__text += v2.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3045, RmiName_ReqeuestRouletteStart, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3045;
							__summary.rmiName = RmiName_ReqeuestRouletteStart;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// ReqeuestRouletteStart receives v1 and then v2.
						bool __ret = ReqeuestRouletteStart.Invoke( remote, __rmiContext, v1, v2);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_ReqeuestRouletteStart);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3045;
							__summary.rmiName = RmiName_ReqeuestRouletteStart;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3046, BuyInGameEquipBallReq, carries one int, iEquipPosition.
				case (Nettention.Proud.RmiID)3046:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						int iEquipPosition;
						Nettention.Proud.Marshaler.Read(msg, out iEquipPosition);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_BuyInGameEquipBallReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// For the value 0 the text is "0,".
							__text += iEquipPosition.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3046, RmiName_BuyInGameEquipBallReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3046;
							__summary.rmiName = RmiName_BuyInGameEquipBallReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// BuyInGameEquipBallReq receives iEquipPosition unchanged.
						bool __ret = BuyInGameEquipBallReq.Invoke( remote, __rmiContext, iEquipPosition);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_BuyInGameEquipBallReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3046;
							__summary.rmiName = RmiName_BuyInGameEquipBallReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3047, NotifyPickupQuestionBox, carries one int, i32BoxIdx.
				case (Nettention.Proud.RmiID)3047:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						int i32BoxIdx;
						Nettention.Proud.Marshaler.Read(msg, out i32BoxIdx);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_NotifyPickupQuestionBox);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// For the value 6 the text is "6,".
							__text += i32BoxIdx.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3047, RmiName_NotifyPickupQuestionBox, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3047;
							__summary.rmiName = RmiName_NotifyPickupQuestionBox;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// NotifyPickupQuestionBox receives i32BoxIdx.
						bool __ret = NotifyPickupQuestionBox.Invoke( remote, __rmiContext, i32BoxIdx);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_NotifyPickupQuestionBox);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3047;
							__summary.rmiName = RmiName_NotifyPickupQuestionBox;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3048, StartRound, carries no parameters.
				case (Nettention.Proud.RmiID)3048:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_StartRound);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// The text for this call is empty.
							NotifyCallFromStub( (Nettention.Proud.RmiID)3048, RmiName_StartRound, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3048;
							__summary.rmiName = RmiName_StartRound;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// StartRound is called with sender and context only.
						bool __ret = StartRound.Invoke( remote, __rmiContext);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_StartRound);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3048;
							__summary.rmiName = RmiName_StartRound;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3049, ReqeuestSearchPlayer, carries one string, searchName.
				case (Nettention.Proud.RmiID)3049:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						string searchName;
						// searchName is the only field.
						Nettention.Proud.Marshaler.Read(msg, out searchName);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_ReqeuestSearchPlayer);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// A name "abc" gives the text "abc,".
							__text += searchName.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3049, RmiName_ReqeuestSearchPlayer, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3049;
							__summary.rmiName = RmiName_ReqeuestSearchPlayer;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// ReqeuestSearchPlayer receives searchName.
						bool __ret = ReqeuestSearchPlayer.Invoke( remote, __rmiContext, searchName);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_ReqeuestSearchPlayer);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3049;
							__summary.rmiName = RmiName_ReqeuestSearchPlayer;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3050, UserPingReq, carries one List of int named val.
				case (Nettention.Proud.RmiID)3050:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						System.Collections.Generic.List<int> val;
						// The int element type picks a different CMyMarshaler overload from the
						// byte and string lists that use the same local name.
						MelmeRen.CMyMarshaler.Read(msg, out val);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_UserPingReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// The list contributes its ToString output and a comma.
							__text += val.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3050, RmiName_UserPingReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3050;
							__summary.rmiName = RmiName_UserPingReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// UserPingReq receives the decoded list.
						bool __ret = UserPingReq.Invoke( remote, __rmiContext, val);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_UserPingReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3050;
							__summary.rmiName = RmiName_UserPingReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3051, RollBackFrameReq, carries no parameters.
				case (Nettention.Proud.RmiID)3051:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_RollBackFrameReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// Nothing is appended, so the text is empty.
							NotifyCallFromStub( (Nettention.Proud.RmiID)3051, RmiName_RollBackFrameReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3051;
							__summary.rmiName = RmiName_RollBackFrameReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// RollBackFrameReq receives only the sender and the context.
						bool __ret = RollBackFrameReq.Invoke( remote, __rmiContext);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_RollBackFrameReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3051;
							__summary.rmiName = RmiName_RollBackFrameReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3052, ChangeInGameEquipPinReq, reads the same two ints as 3038, BallNum then
				// EquipNum.
				case (Nettention.Proud.RmiID)3052:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						int BallNum;
						Nettention.Proud.Marshaler.Read(msg, out BallNum);
						int EquipNum;
						// EquipNum again follows BallNum.
						Nettention.Proud.Marshaler.Read(msg, out EquipNum);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_ChangeInGameEquipPinReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += BallNum.ToString() + ",";
							// For 2 and 9 the text is "2,9,".
							__text += EquipNum.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3052, RmiName_ChangeInGameEquipPinReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3052;
							__summary.rmiName = RmiName_ChangeInGameEquipPinReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// ChangeInGameEquipPinReq receives BallNum and then EquipNum.
						bool __ret = ChangeInGameEquipPinReq.Invoke( remote, __rmiContext, BallNum, EquipNum);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_ChangeInGameEquipPinReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3052;
							__summary.rmiName = RmiName_ChangeInGameEquipPinReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// IDs 3053 and 3057 both read an int EquipNum followed by a bool IsCash.
				case (Nettention.Proud.RmiID)3053:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						int EquipNum;
						Nettention.Proud.Marshaler.Read(msg, out EquipNum);
						bool IsCash;
						// IsCash is read after the int and is the last field.
						Nettention.Proud.Marshaler.Read(msg, out IsCash);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_BuyInGameEquipPinReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += EquipNum.ToString() + ",";
							// For 7 and false the text is "7,False,".
							__text += IsCash.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3053, RmiName_BuyInGameEquipPinReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3053;
							__summary.rmiName = RmiName_BuyInGameEquipPinReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// BuyInGameEquipPinReq receives EquipNum and IsCash.
						bool __ret = BuyInGameEquipPinReq.Invoke( remote, __rmiContext, EquipNum, IsCash);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_BuyInGameEquipPinReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3053;
							__summary.rmiName = RmiName_BuyInGameEquipPinReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3054, NotifyFacebookInviteQuiescenceFriends, carries one string,
				// strFacebookToken.
				case (Nettention.Proud.RmiID)3054:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						string strFacebookToken;
						Nettention.Proud.Marshaler.Read(msg, out strFacebookToken);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_NotifyFacebookInviteQuiescenceFriends);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// The text holds the token followed by a comma.
							__text += strFacebookToken.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3054, RmiName_NotifyFacebookInviteQuiescenceFriends, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3054;
							__summary.rmiName = RmiName_NotifyFacebookInviteQuiescenceFriends;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// NotifyFacebookInviteQuiescenceFriends receives the token.
						bool __ret = NotifyFacebookInviteQuiescenceFriends.Invoke( remote, __rmiContext, strFacebookToken);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_NotifyFacebookInviteQuiescenceFriends);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3054;
							__summary.rmiName = RmiName_NotifyFacebookInviteQuiescenceFriends;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3055, ChangeActorOption, reads a byte option before the token, the reverse of
				// the token-first layouts of IDs 3027 through 3034.
				case (Nettention.Proud.RmiID)3055:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						byte option;
						Nettention.Proud.Marshaler.Read(msg, out option);
						string strFacebookToken;
						// The token is read only after the single byte.
						Nettention.Proud.Marshaler.Read(msg, out strFacebookToken);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_ChangeActorOption);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += option.ToString() + ",";
							// For option 1 and token "t" the text is "1,t,".
							__text += strFacebookToken.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3055, RmiName_ChangeActorOption, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3055;
							__summary.rmiName = RmiName_ChangeActorOption;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// ChangeActorOption receives option and then the token.
						bool __ret = ChangeActorOption.Invoke( remote, __rmiContext, option, strFacebookToken);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_ChangeActorOption);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3055;
							__summary.rmiName = RmiName_ChangeActorOption;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3056, ChangeInGameEquipLaneReq, reads an int EquipNum and an int option; here
				// option is an int, while 3055 reads its option as a byte, and each case's
				// declared type decides what is read.
				case (Nettention.Proud.RmiID)3056:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						int EquipNum;
						Nettention.Proud.Marshaler.Read(msg, out EquipNum);
						int option;
						// option is the second of two ints.
						Nettention.Proud.Marshaler.Read(msg, out option);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_ChangeInGameEquipLaneReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += EquipNum.ToString() + ",";
							// For 3 and 1 the text is "3,1,".
							__text += option.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3056, RmiName_ChangeInGameEquipLaneReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3056;
							__summary.rmiName = RmiName_ChangeInGameEquipLaneReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// ChangeInGameEquipLaneReq receives EquipNum and then option.
						bool __ret = ChangeInGameEquipLaneReq.Invoke( remote, __rmiContext, EquipNum, option);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_ChangeInGameEquipLaneReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3056;
							__summary.rmiName = RmiName_ChangeInGameEquipLaneReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3057, BuyInGameEquipLaneReq, repeats the 3053 layout.
				case (Nettention.Proud.RmiID)3057:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						int EquipNum;
						Nettention.Proud.Marshaler.Read(msg, out EquipNum);
						bool IsCash;
						// IsCash comes after EquipNum, as in 3053.
						Nettention.Proud.Marshaler.Read(msg, out IsCash);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_BuyInGameEquipLaneReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += EquipNum.ToString() + ",";
							// For 5 and true the text is "5,True,".
							__text += IsCash.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3057, RmiName_BuyInGameEquipLaneReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3057;
							__summary.rmiName = RmiName_BuyInGameEquipLaneReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// BuyInGameEquipLaneReq receives the same two kinds of value as its 3053
						// counterpart.
						bool __ret = BuyInGameEquipLaneReq.Invoke( remote, __rmiContext, EquipNum, IsCash);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_BuyInGameEquipLaneReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3057;
							__summary.rmiName = RmiName_BuyInGameEquipLaneReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3058, ReselectRewardPieceReq, reads two ints and then a byte.
				case (Nettention.Proud.RmiID)3058:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						int EquipNum;
						Nettention.Proud.Marshaler.Read(msg, out EquipNum);
						int iPosition;
						Nettention.Proud.Marshaler.Read(msg, out iPosition);
						byte iType;
						// iType is a byte read last; it holds 0 to 255.
						Nettention.Proud.Marshaler.Read(msg, out iType);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_ReselectRewardPieceReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += EquipNum.ToString() + ",";
							__text += iPosition.ToString() + ",";
							// For 4, 2 and 1 the text is "4,2,1,".
							__text += iType.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3058, RmiName_ReselectRewardPieceReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3058;
							__summary.rmiName = RmiName_ReselectRewardPieceReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// ReselectRewardPieceReq receives EquipNum, iPosition and iType in wire
						// order.
						bool __ret = ReselectRewardPieceReq.Invoke( remote, __rmiContext, EquipNum, iPosition, iType);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_ReselectRewardPieceReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3058;
							__summary.rmiName = RmiName_ReselectRewardPieceReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3059, MiniGameHiLowStartReq, carries one byte, chip_mode.
				case (Nettention.Proud.RmiID)3059:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						byte chip_mode;
						Nettention.Proud.Marshaler.Read(msg, out chip_mode);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_MiniGameHiLowStartReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// For chip_mode 1 the text is "1,".
							__text += chip_mode.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3059, RmiName_MiniGameHiLowStartReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3059;
							__summary.rmiName = RmiName_MiniGameHiLowStartReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// MiniGameHiLowStartReq receives chip_mode unchanged.
						bool __ret = MiniGameHiLowStartReq.Invoke( remote, __rmiContext, chip_mode);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_MiniGameHiLowStartReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3059;
							__summary.rmiName = RmiName_MiniGameHiLowStartReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3060, MiniGameHiLowPlayReq, reads bUp as a byte, not a bool, so any value
				// from 0 to 255 reaches the handler unchanged.
				case (Nettention.Proud.RmiID)3060:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						byte bUp;
						Nettention.Proud.Marshaler.Read(msg, out bUp);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_MiniGameHiLowPlayReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// bUp prints as a number such as "1," rather than True or False.
							__text += bUp.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3060, RmiName_MiniGameHiLowPlayReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3060;
							__summary.rmiName = RmiName_MiniGameHiLowPlayReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// MiniGameHiLowPlayReq receives the raw byte.
						bool __ret = MiniGameHiLowPlayReq.Invoke( remote, __rmiContext, bUp);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_MiniGameHiLowPlayReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3060;
							__summary.rmiName = RmiName_MiniGameHiLowPlayReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3061, MiniGameHiLowEndReq, carries no parameters.
				case (Nettention.Proud.RmiID)3061:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_MiniGameHiLowEndReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// The text for this call is empty.
							NotifyCallFromStub( (Nettention.Proud.RmiID)3061, RmiName_MiniGameHiLowEndReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3061;
							__summary.rmiName = RmiName_MiniGameHiLowEndReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// MiniGameHiLowEndReq receives only the sender and the context.
						bool __ret = MiniGameHiLowEndReq.Invoke( remote, __rmiContext);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_MiniGameHiLowEndReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3061;
							__summary.rmiName = RmiName_MiniGameHiLowEndReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3062, UseItemSkillReq, reads two ints, nItemType and then nCharType.
				case (Nettention.Proud.RmiID)3062:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						int nItemType;
						Nettention.Proud.Marshaler.Read(msg, out nItemType);
						int nCharType;
						// nCharType is the second int.
						Nettention.Proud.Marshaler.Read(msg, out nCharType);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_UseItemSkillReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += nItemType.ToString() + ",";
							// For 2 and 1 the text is "2,1,".
							__text += nCharType.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3062, RmiName_UseItemSkillReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3062;
							__summary.rmiName = RmiName_UseItemSkillReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// UseItemSkillReq receives nItemType and then nCharType.
						bool __ret = UseItemSkillReq.Invoke( remote, __rmiContext, nItemType, nCharType);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_UseItemSkillReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3062;
							__summary.rmiName = RmiName_UseItemSkillReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3063, WeeklyChallengeRewardReq, carries one int, iRewardItemIdx.
				case (Nettention.Proud.RmiID)3063:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						int iRewardItemIdx;
						Nettention.Proud.Marshaler.Read(msg, out iRewardItemIdx);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_WeeklyChallengeRewardReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// For the value 3 the text is "3,".
							__text += iRewardItemIdx.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3063, RmiName_WeeklyChallengeRewardReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3063;
							__summary.rmiName = RmiName_WeeklyChallengeRewardReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// WeeklyChallengeRewardReq receives iRewardItemIdx unchanged.
						bool __ret = WeeklyChallengeRewardReq.Invoke( remote, __rmiContext, iRewardItemIdx);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_WeeklyChallengeRewardReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3063;
							__summary.rmiName = RmiName_WeeklyChallengeRewardReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3064, BuyCashStepCheckReq, carries storeProductKey and then unitPrice, the
				// same two fields that 3065 starts with.
				case (Nettention.Proud.RmiID)3064:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						string storeProductKey;
						Nettention.Proud.Marshaler.Read(msg, out storeProductKey);
						int unitPrice;
						// unitPrice is an int read after the string.
						Nettention.Proud.Marshaler.Read(msg, out unitPrice);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_BuyCashStepCheckReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += storeProductKey.ToString() + ",";
							// For "p" and 100 the text is "p,100,".
							__text += unitPrice.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3064, RmiName_BuyCashStepCheckReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3064;
							__summary.rmiName = RmiName_BuyCashStepCheckReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// BuyCashStepCheckReq receives storeProductKey and unitPrice.
						bool __ret = BuyCashStepCheckReq.Invoke( remote, __rmiContext, storeProductKey, unitPrice);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_BuyCashStepCheckReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3064;
							__summary.rmiName = RmiName_BuyCashStepCheckReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3065, BuyCashStepApplyReq, reads five fields: a string, an int, a byte and
				// two strings.
				case (Nettention.Proud.RmiID)3065:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						string storeProductKey;
						Nettention.Proud.Marshaler.Read(msg, out storeProductKey);
						int unitPrice;
						Nettention.Proud.Marshaler.Read(msg, out unitPrice);
						byte gainGameKind;
						// gainGameKind is the only byte here, sitting between unitPrice and the
						// two trailing strings.
						Nettention.Proud.Marshaler.Read(msg, out gainGameKind);
						string transactionID;
						Nettention.Proud.Marshaler.Read(msg, out transactionID);
						string storeSignature;
						// transactionID and storeSignature are strings read back to back, so their
						// order is fixed only by matching the sender.
						Nettention.Proud.Marshaler.Read(msg, out storeSignature);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_BuyCashStepApplyReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += storeProductKey.ToString() + ",";
							__text += unitPrice.ToString() + ",";
							__text += gainGameKind.ToString() + ",";
							// For "p", 100, 2, "x" and "s" the text is "p,100,2,x,s,".
							__text += transactionID.ToString() + ",";
							__text += storeSignature.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3065, RmiName_BuyCashStepApplyReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3065;
							__summary.rmiName = RmiName_BuyCashStepApplyReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// BuyCashStepApplyReq receives all five values in wire order.
						bool __ret = BuyCashStepApplyReq.Invoke( remote, __rmiContext, storeProductKey, unitPrice, gainGameKind, transactionID, storeSignature);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_BuyCashStepApplyReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3065;
							__summary.rmiName = RmiName_BuyCashStepApplyReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3066, GiftBoxInfoReq, carries no parameters.
				case (Nettention.Proud.RmiID)3066:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_GiftBoxInfoReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// Nothing is appended, so the text is empty.
							NotifyCallFromStub( (Nettention.Proud.RmiID)3066, RmiName_GiftBoxInfoReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3066;
							__summary.rmiName = RmiName_GiftBoxInfoReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// GiftBoxInfoReq is called with sender and context only.
						bool __ret = GiftBoxInfoReq.Invoke( remote, __rmiContext);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_GiftBoxInfoReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3066;
							__summary.rmiName = RmiName_GiftBoxInfoReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3067, GiftBoxRecvReq, reads giftMessageID, the only long parameter among
				// these cases.
				case (Nettention.Proud.RmiID)3067:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						long giftMessageID;
						// The declared type long selects the Read overload, so this local must
						// stay long to consume the field as the sender wrote it.
						Nettention.Proud.Marshaler.Read(msg, out giftMessageID);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_GiftBoxRecvReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// For 9000000000 the text is "9000000000,"; that value is beyond int
							// range and fits only because the field is long.
							__text += giftMessageID.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3067, RmiName_GiftBoxRecvReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3067;
							__summary.rmiName = RmiName_GiftBoxRecvReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// GiftBoxRecvReq receives the long as read.
						bool __ret = GiftBoxRecvReq.Invoke( remote, __rmiContext, giftMessageID);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_GiftBoxRecvReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3067;
							__summary.rmiName = RmiName_GiftBoxRecvReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3068, GiftBoxPesterReq, reads a string fbUserUID and then a
				// MelmeRen.RewardType decoded by CMyMarshaler.
				case (Nettention.Proud.RmiID)3068:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						string fbUserUID;
						Nettention.Proud.Marshaler.Read(msg, out fbUserUID);
						MelmeRen.RewardType rewardType;
						// rewardType follows the string, and the two marshalers advance the same
						// message in turn.
						MelmeRen.CMyMarshaler.Read(msg, out rewardType);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_GiftBoxPesterReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += fbUserUID.ToString() + ",";
							// The text holds fbUserUID, a comma, rewardType's ToString output and
							// a final comma.
							__text += rewardType.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3068, RmiName_GiftBoxPesterReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3068;
							__summary.rmiName = RmiName_GiftBoxPesterReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// GiftBoxPesterReq receives fbUserUID and rewardType.
						bool __ret = GiftBoxPesterReq.Invoke( remote, __rmiContext, fbUserUID, rewardType);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_GiftBoxPesterReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3068;
							__summary.rmiName = RmiName_GiftBoxPesterReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3069, GiftBoxSendReq, has the 3068 layout of a string then a RewardType, with
				// the string named receiver.
				case (Nettention.Proud.RmiID)3069:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						string receiver;
						Nettention.Proud.Marshaler.Read(msg, out receiver);
						MelmeRen.RewardType rewardType;
						// rewardType is decoded by the same CMyMarshaler overload as in 3068.
						MelmeRen.CMyMarshaler.Read(msg, out rewardType);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_GiftBoxSendReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							__text += receiver.ToString() + ",";
							__text += rewardType.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3069, RmiName_GiftBoxSendReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3069;
							__summary.rmiName = RmiName_GiftBoxSendReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// GiftBoxSendReq receives receiver and rewardType.
						bool __ret = GiftBoxSendReq.Invoke( remote, __rmiContext, receiver, rewardType);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_GiftBoxSendReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3069;
							__summary.rmiName = RmiName_GiftBoxSendReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3070, CashShopEventInfoReq, carries no parameters.
				case (Nettention.Proud.RmiID)3070:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_CashShopEventInfoReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// The notify text stays empty.
							NotifyCallFromStub( (Nettention.Proud.RmiID)3070, RmiName_CashShopEventInfoReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3070;
							__summary.rmiName = RmiName_CashShopEventInfoReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// CashShopEventInfoReq receives only the sender and the context.
						bool __ret = CashShopEventInfoReq.Invoke( remote, __rmiContext);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_CashShopEventInfoReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3070;
							__summary.rmiName = RmiName_CashShopEventInfoReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3071, PeriodicRewardReq, carries one byte, _byType.
				case (Nettention.Proud.RmiID)3071:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						byte _byType;
						// _byType is a plain byte read by the library Marshaler, unlike byType in
						// 3040, which is a RankingType read by CMyMarshaler.
						Nettention.Proud.Marshaler.Read(msg, out _byType);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_PeriodicRewardReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// For the value 2 the text is "2,".
							__text += _byType.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3071, RmiName_PeriodicRewardReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3071;
							__summary.rmiName = RmiName_PeriodicRewardReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// PeriodicRewardReq receives the byte unchanged.
						bool __ret = PeriodicRewardReq.Invoke( remote, __rmiContext, _byType);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_PeriodicRewardReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3071;
							__summary.rmiName = RmiName_PeriodicRewardReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3072, RequestJackpotKingTopRankingReq, carries no parameters.
				case (Nettention.Proud.RmiID)3072:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_RequestJackpotKingTopRankingReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// The text for this call is empty.
							NotifyCallFromStub( (Nettention.Proud.RmiID)3072, RmiName_RequestJackpotKingTopRankingReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3072;
							__summary.rmiName = RmiName_RequestJackpotKingTopRankingReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// RequestJackpotKingTopRankingReq is called with sender and context only.
						bool __ret = RequestJackpotKingTopRankingReq.Invoke( remote, __rmiContext);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_RequestJackpotKingTopRankingReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3072;
							__summary.rmiName = RmiName_RequestJackpotKingTopRankingReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3073, RequestJackpotKingSeasonInfoReq, also carries no parameters.
				case (Nettention.Proud.RmiID)3073:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_RequestJackpotKingSeasonInfoReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// Nothing is appended to the text.
							NotifyCallFromStub( (Nettention.Proud.RmiID)3073, RmiName_RequestJackpotKingSeasonInfoReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3073;
							__summary.rmiName = RmiName_RequestJackpotKingSeasonInfoReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// RequestJackpotKingSeasonInfoReq receives the sender and the context.
						bool __ret = RequestJackpotKingSeasonInfoReq.Invoke( remote, __rmiContext);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_RequestJackpotKingSeasonInfoReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3073;
							__summary.rmiName = RmiName_RequestJackpotKingSeasonInfoReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3074, JoinJackpotKingGameReq, carries one bool, bInGameMode.
				case (Nettention.Proud.RmiID)3074:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						bool bInGameMode;
						Nettention.Proud.Marshaler.Read(msg, out bInGameMode);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_JoinJackpotKingGameReq);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// For true the text is "True,".
							__text += bInGameMode.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3074, RmiName_JoinJackpotKingGameReq, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3074;
							__summary.rmiName = RmiName_JoinJackpotKingGameReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// JoinJackpotKingGameReq receives bInGameMode.
						bool __ret = JoinJackpotKingGameReq.Invoke( remote, __rmiContext, bInGameMode);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_JoinJackpotKingGameReq);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3074;
							__summary.rmiName = RmiName_JoinJackpotKingGameReq;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// ID 3075, NotifyPlayJackpotKingGame, the highest ID handled, carries one byte,
				// bJackpotKindMode.
				case (Nettention.Proud.RmiID)3075:
					{
						Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
						__rmiContext.sentFrom = pa.RemoteHostID;
						__rmiContext.relayed = pa.IsRelayed;
						__rmiContext.hostTag = hostTag;
						__rmiContext.encryptMode = pa.EncryptMode;
						__rmiContext.compressMode = pa.CompressMode;

						// Unmarshal parameters.
						byte bJackpotKindMode;
						Nettention.Proud.Marshaler.Read(msg, out bJackpotKindMode);

						// User Message Handler
						core.PostCheckReadMessage(msg, RmiName_NotifyPlayJackpotKingGame);


						// Notifies NotifyCallFromStub.
						if( enableNotifyCallFromStub )
						{
							string __text=string.Empty;
							// For the value 1 the text is "1,".
							__text += bJackpotKindMode.ToString() + ",";
							NotifyCallFromStub( (Nettention.Proud.RmiID)3075, RmiName_NotifyPlayJackpotKingGame, __text );
						}


						// Profile (Before)
						if( enableStubProfiling )
						{
							Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3075;
							__summary.rmiName = RmiName_NotifyPlayJackpotKingGame;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							BeforeRmiInvocation.Invoke(__summary);
						}

						long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs ();
						// NotifyPlayJackpotKingGame receives the byte unchanged.
						bool __ret = NotifyPlayJackpotKingGame.Invoke( remote, __rmiContext, bJackpotKindMode);
						if ( __ret == false )
						{
							core.ShowNotImplementedRmiWarning(RmiName_NotifyPlayJackpotKingGame);

						}
						// Profile
						if( enableStubProfiling )
						{
							Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary() ;
							__summary.rmiID = (Nettention.Proud.RmiID)3075;
							__summary.rmiName = RmiName_NotifyPlayJackpotKingGame;
							__summary.hostID = remote;
							__summary.hostTag = hostTag;
							__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs () - __ticks;
							AfterRmiInvocation.Invoke(__summary);
						}


					}
					break;

				// An RMI ID outside 3001 through 3075 was read successfully but belongs to no case
				// here.
				default:
					// Rewinding undoes the RMI ID read, so the message leaves this method at the
					// offset it had on entry, just as when the ID could not be read.
					msg.ReadOffset = oldReadOffset;
					// False tells the caller the message was not handled here, so the unknown ID
					// can be processed elsewhere.
					return false;
			}
			// Only reached through a matched case's break, so true means the message was
			// dispatched, whether or not its handler reported success.
			return true;
		}


	}
}
