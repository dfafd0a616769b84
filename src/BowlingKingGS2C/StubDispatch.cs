/*
 * Decodes incoming RMI messages for this stub and hands each one to the handler delegate for its
 * ID. ProcessReceivedMessage reads an RmiID from the front of the message and switches on IDs 4001
 * through 4101. For each known ID it builds an RmiContext from the received packet, reads that
 * call's parameters in a fixed order, and invokes the matching delegate with the sender ID, the
 * context and the decoded values. Around the call it can emit a text trace through
 * NotifyCallFromStub and Before/After profiling summaries, controlled by enableNotifyCallFromStub
 * and enableStubProfiling. If the ID cannot be read or no case matches, the message's read offset
 * is put back and the method returns false; every matched ID returns true, even when the handler
 * reports that it did nothing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Nettention.Proud;
namespace BowlingKingGS2C 
{ 
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>Delegates to deserialize and dispatch a received RMI call message.</summary>
		/// <returns>True if the data is for RMI. False otherwise. </returns>
		public override bool ProcessReceivedMessage(Nettention.Proud.ReceivedMessage pa , object hostTag)
		{
			// The sender's host ID is read once here and reused as the first argument of every
			// handler and as hostID in every profiling summary, while each RmiContext reads
			// pa.RemoteHostID again for its sentFrom field.
			Nettention.Proud.HostID remote = pa.RemoteHostID;
			// A sender of HostID_None only triggers ShowUnknownHostIDWarning; nothing returns
			// here, so dispatch goes on and a handler can receive HostID_None as its remote.
			if(remote == HostID.HostID_None)
				ShowUnknownHostIDWarning(remote);
			// Every parameter read below advances the read offset of this same message object, so
			// the reads in each case consume the payload in sequence, directly after the RMI ID.
			Nettention.Proud.Message message = pa.ReadOnlyMessage;
			// The offset before the RMI ID is saved so that both failure exits can rewind the
			// message to where it stood on entry. For example, if the offset was 0 and the ID was
			// read but matched no case, the offset goes back to 0 rather than staying past the
			// ID's bytes.
			int __originalReadOffset = message.ReadOffset;
			// Starts at zero, which no case handles; when the Read below fails the value is never
			// used, because the method returns first.
			RmiID rmiID = (RmiID)0;
			// Read reports false when no RMI ID can be taken from the message, for instance when
			// too few bytes remain; this is the first of the two ways the method returns false.
			if(!message.Read(out rmiID))
			{
				// Rewinding keeps a failed read from leaving the message partly consumed for
				// whatever the caller does with it next.
				message.ReadOffset = __originalReadOffset;
				// False tells the caller that this stub did not treat the data as one of its RMI
				// calls.
				return false;
			}
			// Each case handles one RmiID from 4001 to 4101 and runs the same sequence of steps;
			// only the parameter list, the handler delegate and the name passed to the helpers
			// differ from case to case.
			switch(rmiID)
			{
			// RequestLoginAck payload, in order: a bool, a CActorInfo, a list of
			// CAchievementInProgress and a DateTime. The steps that follow set the pattern for all
			// later cases: context, parameter reads, post-read check, optional trace, optional
			// Before summary, timed handler call, warning on a false result, optional After
			// summary.
			case (RmiID)4001:
				{
					// A new RmiContext is made for each call and carries the packet's metadata to
					// the handler, so nothing is shared between two messages through this object.
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					// sentFrom is taken straight from the packet and holds the same value as
					// remote captured at entry.
					c.sentFrom = pa.RemoteHostID;
					// relayed copies pa.IsRelayed, so a handler can tell whether the packet came
					// through a relay or directly.
					c.relayed = pa.IsRelayed;
					// hostTag is passed through untouched from the caller; the same object also
					// goes into both profiling summaries.
					c.hostTag = hostTag;
					// The encryption and compression modes the packet arrived with are exposed to
					// the handler, which can check them before trusting the payload.
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					// Locals are declared uninitialised and filled by the out parameter of each
					// Read call, which the compiler requires to assign them.
					bool success;
					// Reads must follow the exact order and types the sender wrote; moving or
					// dropping one read shifts every later field and decodes garbage. Primitive
					// values use Nettention.Proud.Marshaler here, while project types, collections
					// and DateTime use MelmeRen.CMyMarshaler.
					Nettention.Proud.Marshaler.Read(message, out success);
					MelmeRen.CActorInfo actorInfo;
					// CActorInfo is a project type, so it goes through MelmeRen.CMyMarshaler
					// rather than the library marshaler.
					MelmeRen.CMyMarshaler.Read(message, out actorInfo);
					List<MelmeRen.CAchievementInProgress> achievements;
					// The achievements list is decoded as a whole by CMyMarshaler; this method
					// does not check how many items it holds.
					MelmeRen.CMyMarshaler.Read(message, out achievements);
					System.DateTime serverTime;
					// DateTime here comes through CMyMarshaler, not the library Marshaler, so its
					// wire layout is whatever that marshaler defines.
					MelmeRen.CMyMarshaler.Read(message, out serverTime);
					// Called only after every parameter has been read, so any check it makes sees
					// the offset just past the last field. Here the call name is passed as a
					// literal string, while the other cases pass an RmiName_ field.
					core.PostCheckReadMessage(message, "RequestLoginAck");
					// The trace string is built only when enableNotifyCallFromStub is set, so the
					// ToString calls below cost nothing when tracing is off.
					if(enableNotifyCallFromStub)
					{
						// Each argument's ToString is followed by a comma, the last one included.
						// For example, false, an actor, a list and a time give "False,<actor
						// text>,<list type name>,<time text>,": List.ToString returns the
						// collection's type name rather than its items, and DateTime.ToString
						// follows the current culture.
						StringBuilder __text = new StringBuilder();
						__text.Append(success.ToString()).Append(",");
						__text.Append(actorInfo.ToString()).Append(",");
						__text.Append(achievements.ToString()).Append(",");
						__text.Append(serverTime.ToString()).Append(",");
						// The trace is tagged with both the numeric ID and the call name, so the
						// receiver of NotifyCallFromStub can tell the calls apart.
						NotifyCallFromStub((RmiID)4001, "RequestLoginAck", __text.ToString());
					}
					// The Before summary is fired before the start time is taken below, so time
					// spent in BeforeRmiInvocation is not counted in elapsedTime.
					if(enableStubProfiling)
					{
						// A new summary object is built for each call, holding ID, name, sender
						// and hostTag but no timing.
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4001;
						__summary.rmiName = "RequestLoginAck";
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					// The start time is read even when profiling is off; it is used only in the
					// After summary.
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the sender ID, the context and the decoded values in
					// read order. Its bool result says only whether a handler dealt with the call;
					// it does not affect the decode or the method's return value.
					bool __ret = RequestLoginAck.Invoke(remote, c, success, actorInfo,achievements,serverTime);
					// A false result logs ShowNotImplementedRmiWarning with the call name, and
					// execution still reaches break and the final return true.
					if( !__ret )
						core.ShowNotImplementedRmiWarning("RequestLoginAck");
					// The After summary is built only when profiling is enabled, and it repeats
					// the Before summary's fields plus the elapsed time.
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4001;
						__summary.rmiName = "RequestLoginAck";
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						// elapsedTime is in milliseconds, measured from just before the handler
						// call until now, so it covers the handler and any not-implemented
						// warning. For example, a start of 5000 and a current reading of 5003 give
						// 3.
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					// Leaving the switch through break leads to the final return true.
					break;
				}
			// NotifySendChat payload: an int nType followed by a string strMsg, both read with the
			// library Marshaler.
			case (RmiID)4002:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int nType;
					// The int comes before the string on the wire; reading the string first would
					// take the integer's bytes as the string's start.
					Nettention.Proud.Marshaler.Read(message, out nType);
					string strMsg;
					Nettention.Proud.Marshaler.Read(message, out strMsg);
					// The post-read check runs once both fields are consumed, so it sees the
					// offset at the end of the string.
					core.PostCheckReadMessage(message, RmiName_NotifySendChat);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// With nType 2 and strMsg "hi", the trace text becomes "2,hi,", the
						// trailing comma included.
						__text.Append(nType.ToString()).Append(",");
						__text.Append(strMsg.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4002, RmiName_NotifySendChat, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4002;
						__summary.rmiName = RmiName_NotifySendChat;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler gets nType and strMsg exactly as decoded; this method does no
					// range check on nType and leaves the string's content as received.
					bool __ret = NotifySendChat.Invoke(remote, c, nType, strMsg);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifySendChat);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4002;
						__summary.rmiName = RmiName_NotifySendChat;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// JoinLaneAck payload: a bool success, then an int iResult.
			case (RmiID)4003:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					bool success;
					// success is read first; its wire position is fixed, so the int that follows
					// begins right after it.
					Nettention.Proud.Marshaler.Read(message, out success);
					int iResult;
					Nettention.Proud.Marshaler.Read(message, out iResult);
					core.PostCheckReadMessage(message, RmiName_JoinLaneAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// For success true and iResult 5 the trace reads "True,5,"; bool.ToString
						// gives "True" or "False" with a capital letter.
						__text.Append(success.ToString()).Append(",");
						__text.Append(iResult.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4003, RmiName_JoinLaneAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4003;
						__summary.rmiName = RmiName_JoinLaneAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives success and iResult side by side; what iResult holds
					// for each outcome is up to the handler, since nothing here looks at it.
					bool __ret = JoinLaneAck.Invoke(remote, c, success, iResult);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_JoinLaneAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4003;
						__summary.rmiName = RmiName_JoinLaneAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// ReadyToStartReq payload, the longest in this switch: the player's
			// CActorInfo_Opponent, ball, pin and lane equip infos, an int ConsumeItemID, a
			// List<int> buffList, two Dictionary<byte,int> values chips and gacha, and two ints
			// BowlingModeWeeklyWinCount and OwningEventItemID.
			case (RmiID)4004:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					MelmeRen.CActorInfo_Opponent myActorInfo;
					// The four project-typed values come first and in the order opponent, ball,
					// pin, lane, each decoded by CMyMarshaler.
					MelmeRen.CMyMarshaler.Read(message, out myActorInfo);
					MelmeRen.CEquipBallInfo ballEquipInfo;
					MelmeRen.CMyMarshaler.Read(message, out ballEquipInfo);
					MelmeRen.CEquipPinInfo pinEquipInfo;
					MelmeRen.CMyMarshaler.Read(message, out pinEquipInfo);
					MelmeRen.CEquipLaneInfo laneEquipInfo;
					MelmeRen.CMyMarshaler.Read(message, out laneEquipInfo);
					int ConsumeItemID;
					// ConsumeItemID is a plain int through the library Marshaler, between the
					// equip infos and the buff list.
					Nettention.Proud.Marshaler.Read(message, out ConsumeItemID);
					List<int> buffList;
					MelmeRen.CMyMarshaler.Read(message, out buffList);
					Dictionary<byte, int> chips;
					// chips and gacha share the type Dictionary<byte,int>, so swapping these two
					// reads would still decode without error but would silently hand each handler
					// argument the other's data.
					MelmeRen.CMyMarshaler.Read(message, out chips);
					Dictionary<byte, int> gacha;
					MelmeRen.CMyMarshaler.Read(message, out gacha);
					int BowlingModeWeeklyWinCount;
					// The final two ints are also the same type, so their order matters for the
					// same reason as the two dictionaries.
					Nettention.Proud.Marshaler.Read(message, out BowlingModeWeeklyWinCount);
					int OwningEventItemID;
					Nettention.Proud.Marshaler.Read(message, out OwningEventItemID);
					core.PostCheckReadMessage(message, RmiName_ReadyToStartReq);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						__text.Append(myActorInfo.ToString()).Append(",");
						__text.Append(ballEquipInfo.ToString()).Append(",");
						__text.Append(pinEquipInfo.ToString()).Append(",");
						__text.Append(laneEquipInfo.ToString()).Append(",");
						__text.Append(ConsumeItemID.ToString()).Append(",");
						// For buffList, chips and gacha, ToString shows the collection type name,
						// so the trace records that these arguments were present but not their
						// contents.
						__text.Append(buffList.ToString()).Append(",");
						__text.Append(chips.ToString()).Append(",");
						__text.Append(gacha.ToString()).Append(",");
						__text.Append(BowlingModeWeeklyWinCount.ToString()).Append(",");
						__text.Append(OwningEventItemID.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4004, RmiName_ReadyToStartReq, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4004;
						__summary.rmiName = RmiName_ReadyToStartReq;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// All ten decoded values are passed in read order; a change to the parameter
					// list needs the reads above, the trace and this call updated together.
					bool __ret = ReadyToStartReq.Invoke(remote, c, myActorInfo,ballEquipInfo,pinEquipInfo,laneEquipInfo,ConsumeItemID,buffList,chips,gacha,BowlingModeWeeklyWinCount,OwningEventItemID);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_ReadyToStartReq);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4004;
						__summary.rmiName = RmiName_ReadyToStartReq;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyStartGame payload: a ulong laneNumber, a byte matchingResult, then two longs
			// readyExpireTimeMs and startAckExpireTimeMs.
			case (RmiID)4005:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					ulong laneNumber;
					// laneNumber is unsigned; it stays a ulong all the way to the handler with no
					// conversion here.
					Nettention.Proud.Marshaler.Read(message, out laneNumber);
					byte matchingResult;
					Nettention.Proud.Marshaler.Read(message, out matchingResult);
					long readyExpireTimeMs;
					// The two longs are the same type and adjacent, so their relative order
					// decides which value the handler treats as the ready expiry and which as the
					// start-ack expiry.
					Nettention.Proud.Marshaler.Read(message, out readyExpireTimeMs);
					long startAckExpireTimeMs;
					Nettention.Proud.Marshaler.Read(message, out startAckExpireTimeMs);
					core.PostCheckReadMessage(message, RmiName_NotifyStartGame);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						__text.Append(laneNumber.ToString()).Append(",");
						// A byte prints as a decimal number, e.g. matchingResult 1 with laneNumber
						// 12 and both times 0 gives "12,1,0,0,".
						__text.Append(matchingResult.ToString()).Append(",");
						__text.Append(readyExpireTimeMs.ToString()).Append(",");
						__text.Append(startAckExpireTimeMs.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4005, RmiName_NotifyStartGame, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4005;
						__summary.rmiName = RmiName_NotifyStartGame;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The expiry values are handed over as raw longs; this method does not compare
					// them with the clock.
					bool __ret = NotifyStartGame.Invoke(remote, c, laneNumber,matchingResult,readyExpireTimeMs,startAckExpireTimeMs);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyStartGame);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4005;
						__summary.rmiName = RmiName_NotifyStartGame;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyExpiredReadyTime carries no parameters, so the post-read check runs right
			// after the context is built.
			case (RmiID)4006:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					// With no fields, the offset checked here is the one just past the RMI ID.
					core.PostCheckReadMessage(message, RmiName_NotifyExpiredReadyTime);
					if(enableNotifyCallFromStub)
					{
						// The builder stays empty, so the trace for this call is an empty string.
						StringBuilder __text = new StringBuilder();
						NotifyCallFromStub((RmiID)4006, RmiName_NotifyExpiredReadyTime, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4006;
						__summary.rmiName = RmiName_NotifyExpiredReadyTime;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// Only the sender ID and context reach the handler.
					bool __ret = NotifyExpiredReadyTime.Invoke(remote, c);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyExpiredReadyTime);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4006;
						__summary.rmiName = RmiName_NotifyExpiredReadyTime;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyExpiredStartAckTime also has an empty payload and follows the same shortened
			// path as the 4006 case.
			case (RmiID)4007:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					core.PostCheckReadMessage(message, RmiName_NotifyExpiredStartAckTime);
					if(enableNotifyCallFromStub)
					{
						// No arguments means no appended text, so NotifyCallFromStub receives an
						// empty string.
						StringBuilder __text = new StringBuilder();
						NotifyCallFromStub((RmiID)4007, RmiName_NotifyExpiredStartAckTime, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4007;
						__summary.rmiName = RmiName_NotifyExpiredStartAckTime;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler is told only who sent the notification, with the packet metadata
					// in the context.
					bool __ret = NotifyExpiredStartAckTime.Invoke(remote, c);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyExpiredStartAckTime);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4007;
						__summary.rmiName = RmiName_NotifyExpiredStartAckTime;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyPlayerLeave has no payload of its own; any identification of who left comes
			// only from the sender ID and context.
			case (RmiID)4008:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					core.PostCheckReadMessage(message, RmiName_NotifyPlayerLeave);
					if(enableNotifyCallFromStub)
					{
						// The trace text is empty for this call, as for every parameterless case.
						StringBuilder __text = new StringBuilder();
						NotifyCallFromStub((RmiID)4008, RmiName_NotifyPlayerLeave, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4008;
						__summary.rmiName = RmiName_NotifyPlayerLeave;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// A false result from this handler still ends in return true for the whole
					// method.
					bool __ret = NotifyPlayerLeave.Invoke(remote, c);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyPlayerLeave);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4008;
						__summary.rmiName = RmiName_NotifyPlayerLeave;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyExpiredRemainTime payload: a single int wait_time.
			case (RmiID)4009:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int wait_time;
					// The value is read as a four-byte int through the library Marshaler, with no
					// unit conversion here.
					Nettention.Proud.Marshaler.Read(message, out wait_time);
					core.PostCheckReadMessage(message, RmiName_NotifyExpiredRemainTime);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// wait_time 30 gives the trace "30,".
						__text.Append(wait_time.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4009, RmiName_NotifyExpiredRemainTime, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4009;
						__summary.rmiName = RmiName_NotifyExpiredRemainTime;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives wait_time unchanged; its unit is not stated anywhere in
					// this method.
					bool __ret = NotifyExpiredRemainTime.Invoke(remote, c,wait_time);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyExpiredRemainTime);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4009;
						__summary.rmiName = RmiName_NotifyExpiredRemainTime;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// ReBattleAck payload: an int remainTime, a bool success, an int success_player_count
			// and a bool cannotBowlingExistsInAllRounds.
			case (RmiID)4010:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int remainTime;
					// Ints and bools alternate on the wire here, so each read has to be of the
					// right type or every later one is misaligned.
					Nettention.Proud.Marshaler.Read(message, out remainTime);
					bool success;
					Nettention.Proud.Marshaler.Read(message, out success);
					int success_player_count;
					Nettention.Proud.Marshaler.Read(message, out success_player_count);
					bool cannotBowlingExistsInAllRounds;
					Nettention.Proud.Marshaler.Read(message, out cannotBowlingExistsInAllRounds);
					core.PostCheckReadMessage(message, RmiName_ReBattleAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// remainTime 10, success true, count 2 and flag false give
						// "10,True,2,False,".
						__text.Append(remainTime.ToString()).Append(",");
						__text.Append(success.ToString()).Append(",");
						__text.Append(success_player_count.ToString()).Append(",");
						__text.Append(cannotBowlingExistsInAllRounds.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4010, RmiName_ReBattleAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4010;
						__summary.rmiName = RmiName_ReBattleAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// All four values reach the handler in read order, after the context.
					bool __ret = ReBattleAck.Invoke(remote, c, remainTime, success,success_player_count, cannotBowlingExistsInAllRounds);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_ReBattleAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4010;
						__summary.rmiName = RmiName_ReBattleAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyExpiredReBattleWaittingTime has an empty payload; the name is used as written.
			case (RmiID)4011:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					core.PostCheckReadMessage(message, RmiName_NotifyExpiredReBattleWaittingTime);
					if(enableNotifyCallFromStub)
					{
						// An empty builder yields an empty trace string.
						StringBuilder __text = new StringBuilder();
						NotifyCallFromStub((RmiID)4011, RmiName_NotifyExpiredReBattleWaittingTime, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4011;
						__summary.rmiName = RmiName_NotifyExpiredReBattleWaittingTime;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives only the sender and context.
					bool __ret = NotifyExpiredReBattleWaittingTime.Invoke(remote, c);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyExpiredReBattleWaittingTime);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4011;
						__summary.rmiName = RmiName_NotifyExpiredReBattleWaittingTime;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// UseItemAck payload: an int ItemID, a bool success, then three ints
			// SAS_skill_activation, WBT_charge_count and BAD_activation.
			case (RmiID)4012:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int ItemID;
					Nettention.Proud.Marshaler.Read(message, out ItemID);
					bool success;
					Nettention.Proud.Marshaler.Read(message, out success);
					int SAS_skill_activation;
					// The last three fields are all ints and adjacent, so only their order tells
					// them apart; a reordering on either side would go unnoticed by the decoder.
					Nettention.Proud.Marshaler.Read(message, out SAS_skill_activation);
					int WBT_charge_count;
					Nettention.Proud.Marshaler.Read(message, out WBT_charge_count);
					int BAD_activation;
					Nettention.Proud.Marshaler.Read(message, out BAD_activation);
					core.PostCheckReadMessage(message, RmiName_UseItemAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// ItemID 7, success true and the three ints 1, 0, 0 give "7,True,1,0,0,".
						__text.Append(ItemID.ToString()).Append(",");
						__text.Append(success.ToString()).Append(",");
						__text.Append(SAS_skill_activation.ToString()).Append(",");
						__text.Append(WBT_charge_count.ToString()).Append(",");
						__text.Append(BAD_activation.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4012, RmiName_UseItemAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4012;
						__summary.rmiName = RmiName_UseItemAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler is given all five values exactly as read; nothing here checks
					// them against each other.
					bool __ret = UseItemAck.Invoke(remote, c, ItemID,success,SAS_skill_activation,WBT_charge_count,BAD_activation);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_UseItemAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4012;
						__summary.rmiName = RmiName_UseItemAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyBallPath payload: an int frameTime, a short projectileIndex and a
			// CBowlingVector finalPos.
			case (RmiID)4013:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int frameTime;
					Nettention.Proud.Marshaler.Read(message, out frameTime);
					short projectileIndex;
					// projectileIndex is a short, so it must be read as a short and not as an int,
					// which would take extra bytes from the vector that follows.
					Nettention.Proud.Marshaler.Read(message, out projectileIndex);
					MelmeRen.CBowlingVector finalPos;
					// The position vector is a project type and goes through CMyMarshaler after
					// the two library-marshalled numbers.
					MelmeRen.CMyMarshaler.Read(message, out finalPos);
					core.PostCheckReadMessage(message, RmiName_NotifyBallPath);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						__text.Append(frameTime.ToString()).Append(",");
						__text.Append(projectileIndex.ToString()).Append(",");
						__text.Append(finalPos.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4013, RmiName_NotifyBallPath, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4013;
						__summary.rmiName = RmiName_NotifyBallPath;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// frameTime, projectileIndex and finalPos are passed straight through for the
					// handler to use.
					bool __ret = NotifyBallPath.Invoke(remote, c, frameTime,projectileIndex,finalPos);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyBallPath);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4013;
						__summary.rmiName = RmiName_NotifyBallPath;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyPinPath payload: an int frameTime, a short projectileIndex and a
			// List<CBowlingVector> finalPosList.
			case (RmiID)4014:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int frameTime;
					Nettention.Proud.Marshaler.Read(message, out frameTime);
					short projectileIndex;
					Nettention.Proud.Marshaler.Read(message, out projectileIndex);
					List<MelmeRen.CBowlingVector> finalPosList;
					// The whole list is read in one CMyMarshaler call; the item count comes from
					// the payload, not from this method.
					MelmeRen.CMyMarshaler.Read(message, out finalPosList);
					core.PostCheckReadMessage(message, RmiName_NotifyPinPath);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						__text.Append(frameTime.ToString()).Append(",");
						__text.Append(projectileIndex.ToString()).Append(",");
						// In the trace the list appears as its type name, so positions are not
						// visible in the text.
						__text.Append(finalPosList.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4014, RmiName_NotifyPinPath, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4014;
						__summary.rmiName = RmiName_NotifyPinPath;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// Unlike the 4013 case, the handler here receives a list of vectors instead of
					// a single vector.
					bool __ret = NotifyPinPath.Invoke(remote, c, frameTime,projectileIndex,finalPosList);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyPinPath);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4014;
						__summary.rmiName = RmiName_NotifyPinPath;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyPlayResult payload: an int myActorNumber, three bytes takeScore, sum and
			// barCount, a List<bool> pinInfo and a bool hit.
			case (RmiID)4015:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int myActorNumber;
					Nettention.Proud.Marshaler.Read(message, out myActorNumber);
					byte takeScore;
					// The three byte fields are adjacent and of the same type, so their order is
					// the only thing that separates score, sum and bar count.
					Nettention.Proud.Marshaler.Read(message, out takeScore);
					byte sum;
					Nettention.Proud.Marshaler.Read(message, out sum);
					byte barCount;
					Nettention.Proud.Marshaler.Read(message, out barCount);
					List<bool> pinInfo;
					// pinInfo is a list and uses CMyMarshaler, while the bool hit after it goes
					// back to the library Marshaler.
					MelmeRen.CMyMarshaler.Read(message, out pinInfo);
					bool hit;
					Nettention.Proud.Marshaler.Read(message, out hit);
					core.PostCheckReadMessage(message, RmiName_NotifyPlayResult);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// myActorNumber 1, takeScore 9, sum 27, barCount 0, a list and hit true
						// give "1,9,27,0,<list type name>,True,".
						__text.Append(myActorNumber.ToString()).Append(",");
						__text.Append(takeScore.ToString()).Append(",");
						__text.Append(sum.ToString()).Append(",");
						__text.Append(barCount.ToString()).Append(",");
						__text.Append(pinInfo.ToString()).Append(",");
						__text.Append(hit.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4015, RmiName_NotifyPlayResult, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4015;
						__summary.rmiName = RmiName_NotifyPlayResult;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The byte values stay bytes when passed on, so the handler sees 0 to 255 for
					// each.
					bool __ret = NotifyPlayResult.Invoke(remote, c, myActorNumber,takeScore,sum,barCount,pinInfo,hit);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyPlayResult);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4015;
						__summary.rmiName = RmiName_NotifyPlayResult;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyNextPlayer payload: a single int turn.
			case (RmiID)4016:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int turn;
					// The int is the only field, so the post-read check follows right after it.
					Nettention.Proud.Marshaler.Read(message, out turn);
					core.PostCheckReadMessage(message, RmiName_NotifyNextPlayer);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// turn 2 gives the trace text "2,".
						__text.Append(turn.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4016, RmiName_NotifyNextPlayer, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4016;
						__summary.rmiName = RmiName_NotifyNextPlayer;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives turn as read; no bounds are applied here.
					bool __ret = NotifyNextPlayer.Invoke(remote, c, turn);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyNextPlayer);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4016;
						__summary.rmiName = RmiName_NotifyNextPlayer;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyGameResult payload: a byte takeScore, an int beEarnedExp, a long reward_gold,
			// a byte additionalDice, and three statistics values of types
			// CPCWeeklyChallengeStatistics_CS, CPCFriendBattleStatistics_CS and
			// CPCNormalBattleStatistics_CS.
			case (RmiID)4017:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					byte takeScore;
					Nettention.Proud.Marshaler.Read(message, out takeScore);
					int beEarnedExp;
					Nettention.Proud.Marshaler.Read(message, out beEarnedExp);
					long reward_gold;
					// reward_gold is a long while beEarnedExp is an int; the widths must match the
					// sender's or the following byte and statistics are misread.
					Nettention.Proud.Marshaler.Read(message, out reward_gold);
					byte additionalDice;
					Nettention.Proud.Marshaler.Read(message, out additionalDice);
					MelmeRen.CPCWeeklyChallengeStatistics_CS CInfo;
					// The three statistics objects are each a distinct type, read in the order
					// weekly challenge, friend battle, normal battle.
					MelmeRen.CMyMarshaler.Read(message, out CInfo);
					MelmeRen.CPCFriendBattleStatistics_CS FInfo;
					MelmeRen.CMyMarshaler.Read(message, out FInfo);
					MelmeRen.CPCNormalBattleStatistics_CS NInfo;
					MelmeRen.CMyMarshaler.Read(message, out NInfo);
					core.PostCheckReadMessage(message, RmiName_NotifyGameResult);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// takeScore 150, beEarnedExp 40, reward_gold 500 and additionalDice 1
						// start the trace as "150,40,500,1," followed by the three objects'
						// ToString texts.
						__text.Append(takeScore.ToString()).Append(",");
						__text.Append(beEarnedExp.ToString()).Append(",");
						__text.Append(reward_gold.ToString()).Append(",");
						__text.Append(additionalDice.ToString()).Append(",");
						__text.Append(CInfo.ToString()).Append(",");
						__text.Append(FInfo.ToString()).Append(",");
						__text.Append(NInfo.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4017, RmiName_NotifyGameResult, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4017;
						__summary.rmiName = RmiName_NotifyGameResult;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// All seven values go to the handler in the order they were read.
					bool __ret = NotifyGameResult.Invoke(remote, c, takeScore,beEarnedExp,reward_gold,additionalDice,CInfo,FInfo,NInfo);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyGameResult);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4017;
						__summary.rmiName = RmiName_NotifyGameResult;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyChangeChip payload: one long chip.
			case (RmiID)4018:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					long chip;
					// The chip count is read as a long, a wider type than most counters in this
					// switch.
					Nettention.Proud.Marshaler.Read(message, out chip);
					core.PostCheckReadMessage(message, RmiName_NotifyChangeChip);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// A chip value of 1200 produces "1200,".
						__text.Append(chip.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4018, RmiName_NotifyChangeChip, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4018;
						__summary.rmiName = RmiName_NotifyChangeChip;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the long unchanged, so the value it gets is as sent,
					// not a difference computed here.
					bool __ret = NotifyChangeChip.Invoke(remote, c, chip);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyChangeChip);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4018;
						__summary.rmiName = RmiName_NotifyChangeChip;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyChangeGold payload: one long gold, decoded like the chip value in the 4018
			// case.
			case (RmiID)4019:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					long gold;
					// gold is a long on the wire; reading it as an int would leave four bytes for
					// the post-read check to see.
					Nettention.Proud.Marshaler.Read(message, out gold);
					core.PostCheckReadMessage(message, RmiName_NotifyChangeGold);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// gold 0 gives the trace "0,".
						__text.Append(gold.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4019, RmiName_NotifyChangeGold, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4019;
						__summary.rmiName = RmiName_NotifyChangeGold;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The value is handed over as received.
					bool __ret = NotifyChangeGold.Invoke(remote, c, gold);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyChangeGold);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4019;
						__summary.rmiName = RmiName_NotifyChangeGold;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyChangeExp payload: an int exp followed by an int necessary.
			case (RmiID)4020:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int exp;
					// The two ints are the same type, so only their order separates exp from
					// necessary.
					Nettention.Proud.Marshaler.Read(message, out exp);
					int necessary;
					Nettention.Proud.Marshaler.Read(message, out necessary);
					core.PostCheckReadMessage(message, RmiName_NotifyChangeExp);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// exp 80 and necessary 100 give "80,100,".
						__text.Append(exp.ToString()).Append(",");
						__text.Append(necessary.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4020, RmiName_NotifyChangeExp, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4020;
						__summary.rmiName = RmiName_NotifyChangeExp;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// Both values go to the handler unmodified; nothing here compares exp with
					// necessary.
					bool __ret = NotifyChangeExp.Invoke(remote, c, exp,necessary);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyChangeExp);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4020;
						__summary.rmiName = RmiName_NotifyChangeExp;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyLevelUp payload: a single int level.
			case (RmiID)4021:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int level;
					// The level is one int read by the library Marshaler.
					Nettention.Proud.Marshaler.Read(message, out level);
					core.PostCheckReadMessage(message, RmiName_NotifyLevelUp);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// level 5 gives "5,".
						__text.Append(level.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4021, RmiName_NotifyLevelUp, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4021;
						__summary.rmiName = RmiName_NotifyLevelUp;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the level as sent.
					bool __ret = NotifyLevelUp.Invoke(remote, c, level);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyLevelUp);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4021;
						__summary.rmiName = RmiName_NotifyLevelUp;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyChangeTicket payload: a single int ticket.
			case (RmiID)4022:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int ticket;
					// The ticket count is an int, narrower than the long used for chips and gold.
					Nettention.Proud.Marshaler.Read(message, out ticket);
					core.PostCheckReadMessage(message, RmiName_NotifyChangeTicket);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// ticket 3 gives "3,".
						__text.Append(ticket.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4022, RmiName_NotifyChangeTicket, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4022;
						__summary.rmiName = RmiName_NotifyChangeTicket;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The value is passed on as read.
					bool __ret = NotifyChangeTicket.Invoke(remote, c, ticket);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyChangeTicket);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4022;
						__summary.rmiName = RmiName_NotifyChangeTicket;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyChangeLadderPoint payload: a single int point.
			case (RmiID)4023:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int point;
					// The point value is read as an int and may be negative if the sender wrote
					// one, since no check is made.
					Nettention.Proud.Marshaler.Read(message, out point);
					core.PostCheckReadMessage(message, RmiName_NotifyChangeLadderPoint);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// point -20 gives "-20,".
						__text.Append(point.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4023, RmiName_NotifyChangeLadderPoint, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4023;
						__summary.rmiName = RmiName_NotifyChangeLadderPoint;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the point value unchanged.
					bool __ret = NotifyChangeLadderPoint.Invoke(remote, c, point);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyChangeLadderPoint);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4023;
						__summary.rmiName = RmiName_NotifyChangeLadderPoint;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyChangeGrade payload: a single byte grade.
			case (RmiID)4024:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					byte grade;
					// grade is a byte, so the handler sees a value from 0 to 255.
					Nettention.Proud.Marshaler.Read(message, out grade);
					core.PostCheckReadMessage(message, RmiName_NotifyChangeGrade);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// A byte prints as a decimal, so grade 7 gives "7,".
						__text.Append(grade.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4024, RmiName_NotifyChangeGrade, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4024;
						__summary.rmiName = RmiName_NotifyChangeGrade;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The byte goes to the handler without widening.
					bool __ret = NotifyChangeGrade.Invoke(remote, c, grade);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyChangeGrade);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4024;
						__summary.rmiName = RmiName_NotifyChangeGrade;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// StageUserCntAck payload: one Dictionary<int,int> lane_count read by CMyMarshaler.
			case (RmiID)4025:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					Dictionary<int,int> lane_count;
					// The dictionary is decoded in one call; its entry count comes from the
					// payload.
					MelmeRen.CMyMarshaler.Read(message, out lane_count);
					core.PostCheckReadMessage(message, RmiName_StageUserCntAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// In the trace the dictionary shows only its type name, not its keys or
						// counts.
						__text.Append(lane_count.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4025, RmiName_StageUserCntAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4025;
						__summary.rmiName = RmiName_StageUserCntAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the dictionary object that CMyMarshaler produced.
					bool __ret = StageUserCntAck.Invoke(remote, c, lane_count);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_StageUserCntAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4025;
						__summary.rmiName = RmiName_StageUserCntAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyBinaryBallPath payload: an int frameTime and a string serializedPositions.
			case (RmiID)4026:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int frameTime;
					Nettention.Proud.Marshaler.Read(message, out frameTime);
					string serializedPositions;
					// The positions come as a single string; this method does not parse or check
					// its contents.
					Nettention.Proud.Marshaler.Read(message, out serializedPositions);
					core.PostCheckReadMessage(message, RmiName_NotifyBinaryBallPath);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// frameTime 120 with serializedPositions "abc" gives "120,abc,".
						__text.Append(frameTime.ToString()).Append(",");
						__text.Append(serializedPositions.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4026, RmiName_NotifyBinaryBallPath, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4026;
						__summary.rmiName = RmiName_NotifyBinaryBallPath;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler is left to decode serializedPositions itself.
					bool __ret = NotifyBinaryBallPath.Invoke(remote, c, frameTime,serializedPositions);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyBinaryBallPath);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4026;
						__summary.rmiName = RmiName_NotifyBinaryBallPath;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyBinaryPinPath has the same payload layout as the 4026 case: an int frameTime
			// and a string serializedPositions.
			case (RmiID)4027:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int frameTime;
					Nettention.Proud.Marshaler.Read(message, out frameTime);
					string serializedPositions;
					// The string is read whole by the library Marshaler and passed on undecoded.
					Nettention.Proud.Marshaler.Read(message, out serializedPositions);
					core.PostCheckReadMessage(message, RmiName_NotifyBinaryPinPath);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// The trace joins frameTime and the raw string with commas, the same way
						// as the 4026 case.
						__text.Append(frameTime.ToString()).Append(",");
						__text.Append(serializedPositions.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4027, RmiName_NotifyBinaryPinPath, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4027;
						__summary.rmiName = RmiName_NotifyBinaryPinPath;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler here is NotifyBinaryPinPath, even though the arguments match
					// those of the ball-path call.
					bool __ret = NotifyBinaryPinPath.Invoke(remote, c, frameTime,serializedPositions);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyBinaryPinPath);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4027;
						__summary.rmiName = RmiName_NotifyBinaryPinPath;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// RefreshActorDataAck payload: a single bool success.
			case (RmiID)4028:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					bool success;
					// One bool is the whole payload.
					Nettention.Proud.Marshaler.Read(message, out success);
					core.PostCheckReadMessage(message, RmiName_RefreshActorDataAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// success true gives "True,".
						__text.Append(success.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4028, RmiName_RefreshActorDataAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4028;
						__summary.rmiName = RmiName_RefreshActorDataAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives only success besides the sender and context.
					bool __ret = RefreshActorDataAck.Invoke(remote, c, success);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_RefreshActorDataAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4028;
						__summary.rmiName = RmiName_RefreshActorDataAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// PlaySlotMachineAck payload: a bool bSuccess, an int ReelIndex, a byte Result, ints
			// RewardCoinInSlotMachine and RemainTicket, a byte ReCntInSlotMachine and a DateTime
			// slotMachineNextPlayTime.
			case (RmiID)4029:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					bool bSuccess;
					Nettention.Proud.Marshaler.Read(message, out bSuccess);
					int ReelIndex;
					Nettention.Proud.Marshaler.Read(message, out ReelIndex);
					byte Result;
					// Result and ReCntInSlotMachine are bytes while the fields around them are
					// ints, so each read must use the matching width.
					Nettention.Proud.Marshaler.Read(message, out Result);
					int RewardCoinInSlotMachine;
					Nettention.Proud.Marshaler.Read(message, out RewardCoinInSlotMachine);
					int RemainTicket;
					Nettention.Proud.Marshaler.Read(message, out RemainTicket);
					byte ReCntInSlotMachine;
					Nettention.Proud.Marshaler.Read(message, out ReCntInSlotMachine);
					System.DateTime slotMachineNextPlayTime;
					// The next play time is a DateTime and comes through CMyMarshaler, after the
					// library-marshalled numbers.
					MelmeRen.CMyMarshaler.Read(message, out slotMachineNextPlayTime);
					core.PostCheckReadMessage(message, RmiName_PlaySlotMachineAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// bSuccess true, ReelIndex 2, Result 1, reward 50, tickets 4 and count 0
						// start the trace as "True,2,1,50,4,0," followed by the culture-formatted
						// time.
						__text.Append(bSuccess.ToString()).Append(",");
						__text.Append(ReelIndex.ToString()).Append(",");
						__text.Append(Result.ToString()).Append(",");
						__text.Append(RewardCoinInSlotMachine.ToString()).Append(",");
						__text.Append(RemainTicket.ToString()).Append(",");
						__text.Append(ReCntInSlotMachine.ToString()).Append(",");
						__text.Append(slotMachineNextPlayTime.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4029, RmiName_PlaySlotMachineAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4029;
						__summary.rmiName = RmiName_PlaySlotMachineAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// All seven values reach the handler in read order.
					bool __ret = PlaySlotMachineAck.Invoke(remote, c, bSuccess,ReelIndex,Result,RewardCoinInSlotMachine,RemainTicket,ReCntInSlotMachine,slotMachineNextPlayTime);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_PlaySlotMachineAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4029;
						__summary.rmiName = RmiName_PlaySlotMachineAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// CollectChipAck payload: a bool bSuccess and an int CountInCollectChip.
			case (RmiID)4030:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					bool bSuccess;
					// The bool comes first and the int second.
					Nettention.Proud.Marshaler.Read(message, out bSuccess);
					int CountInCollectChip;
					Nettention.Proud.Marshaler.Read(message, out CountInCollectChip);
					core.PostCheckReadMessage(message, RmiName_CollectChipAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// bSuccess false and a count of 0 give "False,0,".
						__text.Append(bSuccess.ToString()).Append(",");
						__text.Append(CountInCollectChip.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4030, RmiName_CollectChipAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4030;
						__summary.rmiName = RmiName_CollectChipAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// Both values are passed through unchanged.
					bool __ret = CollectChipAck.Invoke(remote, c, bSuccess,CountInCollectChip);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_CollectChipAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4030;
						__summary.rmiName = RmiName_CollectChipAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyPayReward payload: a bool bSuccess, an int Amount, bytes Type and Reason, then
			// ints beEarnedExp and Eid.
			case (RmiID)4031:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					bool bSuccess;
					Nettention.Proud.Marshaler.Read(message, out bSuccess);
					int Amount;
					Nettention.Proud.Marshaler.Read(message, out Amount);
					byte Type;
					// Type and Reason are both bytes and adjacent, so swapping them would decode
					// cleanly but mix up the two values.
					Nettention.Proud.Marshaler.Read(message, out Type);
					byte Reason;
					Nettention.Proud.Marshaler.Read(message, out Reason);
					int beEarnedExp;
					// beEarnedExp comes before Eid here; the 4053 case reads its eid before its
					// exp, so the two payloads are not laid out the same.
					Nettention.Proud.Marshaler.Read(message, out beEarnedExp);
					int Eid;
					Nettention.Proud.Marshaler.Read(message, out Eid);
					core.PostCheckReadMessage(message, RmiName_NotifyPayReward);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// bSuccess true, Amount 100, Type 1, Reason 2, beEarnedExp 0 and Eid 9
						// give "True,100,1,2,0,9,".
						__text.Append(bSuccess.ToString()).Append(",");
						__text.Append(Amount.ToString()).Append(",");
						__text.Append(Type.ToString()).Append(",");
						__text.Append(Reason.ToString()).Append(",");
						__text.Append(beEarnedExp.ToString()).Append(",");
						__text.Append(Eid.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4031, RmiName_NotifyPayReward, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4031;
						__summary.rmiName = RmiName_NotifyPayReward;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The six values go to the handler in read order.
					bool __ret = NotifyPayReward.Invoke(remote, c, bSuccess,Amount,Type,Reason,beEarnedExp,Eid);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyPayReward);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4031;
						__summary.rmiName = RmiName_NotifyPayReward;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyAchievementComplete payload: a single int AchievementID.
			case (RmiID)4032:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int AchievementID;
					// One int is the entire payload.
					Nettention.Proud.Marshaler.Read(message, out AchievementID);
					core.PostCheckReadMessage(message, RmiName_NotifyAchievementComplete);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// AchievementID 12 gives "12,".
						__text.Append(AchievementID.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4032, RmiName_NotifyAchievementComplete, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4032;
						__summary.rmiName = RmiName_NotifyAchievementComplete;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the ID unchanged.
					bool __ret = NotifyAchievementComplete.Invoke(remote, c, AchievementID);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyAchievementComplete);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4032;
						__summary.rmiName = RmiName_NotifyAchievementComplete;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// SendFriendsInfo payload: one List<CFriendInfo> read by CMyMarshaler.
			case (RmiID)4033:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					List<MelmeRen.CFriendInfo> friends;
					// The friend list is decoded as one value; an empty list is handed on as it
					// is.
					MelmeRen.CMyMarshaler.Read(message, out friends);
					core.PostCheckReadMessage(message, RmiName_SendFriendsInfo);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// The trace shows the list's type name only.
						__text.Append(friends.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4033, RmiName_SendFriendsInfo, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4033;
						__summary.rmiName = RmiName_SendFriendsInfo;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the decoded list object.
					bool __ret = SendFriendsInfo.Invoke(remote, c, friends);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_SendFriendsInfo);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4033;
						__summary.rmiName = RmiName_SendFriendsInfo;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyOnlineFriends payload: one Dictionary<string,int> named OnlineFacebookID.
			case (RmiID)4034:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					Dictionary<string,int> OnlineFacebookID;
					// String keys and int values are decoded together by CMyMarshaler.
					MelmeRen.CMyMarshaler.Read(message, out OnlineFacebookID);
					core.PostCheckReadMessage(message, RmiName_NotifyOnlineFriends);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// The trace shows only the dictionary's type name.
						__text.Append(OnlineFacebookID.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4034, RmiName_NotifyOnlineFriends, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4034;
						__summary.rmiName = RmiName_NotifyOnlineFriends;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the dictionary as decoded.
					bool __ret = NotifyOnlineFriends.Invoke(remote, c, OnlineFacebookID);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyOnlineFriends);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4034;
						__summary.rmiName = RmiName_NotifyOnlineFriends;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyChangeFriendOnlineState payload: a string facebookID and a byte onlineState.
			case (RmiID)4035:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					string facebookID;
					Nettention.Proud.Marshaler.Read(message, out facebookID);
					byte onlineState;
					// onlineState is a byte, so values above 255 cannot arrive here.
					Nettention.Proud.Marshaler.Read(message, out onlineState);
					core.PostCheckReadMessage(message, RmiName_NotifyChangeFriendOnlineState);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// facebookID "x1" with onlineState 1 gives "x1,1,".
						__text.Append(facebookID.ToString()).Append(",");
						__text.Append(onlineState.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4035, RmiName_NotifyChangeFriendOnlineState, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4035;
						__summary.rmiName = RmiName_NotifyChangeFriendOnlineState;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// Both values are passed straight through.
					bool __ret = NotifyChangeFriendOnlineState.Invoke(remote, c, facebookID,onlineState);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyChangeFriendOnlineState);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4035;
						__summary.rmiName = RmiName_NotifyChangeFriendOnlineState;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// InviteInGameFriendAck payload: an int target, a bool success and an int errorCode.
			case (RmiID)4036:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int target;
					// target comes first; the bool between the two ints keeps them apart on the
					// wire.
					Nettention.Proud.Marshaler.Read(message, out target);
					bool success;
					Nettention.Proud.Marshaler.Read(message, out success);
					int errorCode;
					Nettention.Proud.Marshaler.Read(message, out errorCode);
					core.PostCheckReadMessage(message, RmiName_InviteInGameFriendAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// target 4, success false and errorCode 3 give "4,False,3,".
						__text.Append(target.ToString()).Append(",");
						__text.Append(success.ToString()).Append(",");
						__text.Append(errorCode.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4036, RmiName_InviteInGameFriendAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4036;
						__summary.rmiName = RmiName_InviteInGameFriendAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives target, success and errorCode in that order.
					bool __ret = InviteInGameFriendAck.Invoke(remote, c, target,success,errorCode);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_InviteInGameFriendAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4036;
						__summary.rmiName = RmiName_InviteInGameFriendAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// AcceptInviteInGameFriendAck payload: a string inviter_facebook_id, a bool success
			// and an int errorCode.
			case (RmiID)4037:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					string inviter_facebook_id;
					// The string comes first here, unlike the 4036 case, which starts with an int.
					Nettention.Proud.Marshaler.Read(message, out inviter_facebook_id);
					bool success;
					Nettention.Proud.Marshaler.Read(message, out success);
					int errorCode;
					Nettention.Proud.Marshaler.Read(message, out errorCode);
					core.PostCheckReadMessage(message, RmiName_AcceptInviteInGameFriendAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// inviter "a" with success true and errorCode 0 gives "a,True,0,".
						__text.Append(inviter_facebook_id.ToString()).Append(",");
						__text.Append(success.ToString()).Append(",");
						__text.Append(errorCode.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4037, RmiName_AcceptInviteInGameFriendAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4037;
						__summary.rmiName = RmiName_AcceptInviteInGameFriendAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// All three values go to the handler in read order.
					bool __ret = AcceptInviteInGameFriendAck.Invoke(remote, c, inviter_facebook_id,success,errorCode);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_AcceptInviteInGameFriendAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4037;
						__summary.rmiName = RmiName_AcceptInviteInGameFriendAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// RefuseInviteInGameFriendAck has the same layout as the 4037 case: string, bool, int.
			case (RmiID)4038:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					string inviter_facebook_id;
					// The inviter's ID string is read first, as in the accept reply.
					Nettention.Proud.Marshaler.Read(message, out inviter_facebook_id);
					bool success;
					Nettention.Proud.Marshaler.Read(message, out success);
					int errorCode;
					Nettention.Proud.Marshaler.Read(message, out errorCode);
					core.PostCheckReadMessage(message, RmiName_RefuseInviteInGameFriendAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// The trace format matches the 4037 case, e.g. "a,False,2,".
						__text.Append(inviter_facebook_id.ToString()).Append(",");
						__text.Append(success.ToString()).Append(",");
						__text.Append(errorCode.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4038, RmiName_RefuseInviteInGameFriendAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4038;
						__summary.rmiName = RmiName_RefuseInviteInGameFriendAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The decoded values go to RefuseInviteInGameFriendAck rather than the accept
					// handler.
					bool __ret = RefuseInviteInGameFriendAck.Invoke(remote, c, inviter_facebook_id,success,errorCode);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_RefuseInviteInGameFriendAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4038;
						__summary.rmiName = RmiName_RefuseInviteInGameFriendAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// BlockFriendAck payload: a string facebook_id, a bool is_success and an int
			// errorCode.
			case (RmiID)4039:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					string facebook_id;
					// The string is read first, then the bool and the int.
					Nettention.Proud.Marshaler.Read(message, out facebook_id);
					bool is_success;
					Nettention.Proud.Marshaler.Read(message, out is_success);
					int errorCode;
					Nettention.Proud.Marshaler.Read(message, out errorCode);
					core.PostCheckReadMessage(message, RmiName_BlockFriendAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// facebook_id "b", is_success true and errorCode 0 give "b,True,0,".
						__text.Append(facebook_id.ToString()).Append(",");
						__text.Append(is_success.ToString()).Append(",");
						__text.Append(errorCode.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4039, RmiName_BlockFriendAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4039;
						__summary.rmiName = RmiName_BlockFriendAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The three values are handed on unchanged.
					bool __ret = BlockFriendAck.Invoke(remote, c, facebook_id,is_success,errorCode);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_BlockFriendAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4039;
						__summary.rmiName = RmiName_BlockFriendAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// UnBlockFriendAck has the same layout as the 4039 case.
			case (RmiID)4040:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					string facebook_id;
					// The string ID is read first, then the bool and the int.
					Nettention.Proud.Marshaler.Read(message, out facebook_id);
					bool is_success;
					Nettention.Proud.Marshaler.Read(message, out is_success);
					int errorCode;
					Nettention.Proud.Marshaler.Read(message, out errorCode);
					core.PostCheckReadMessage(message, RmiName_UnBlockFriendAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// The trace matches the block reply's format.
						__text.Append(facebook_id.ToString()).Append(",");
						__text.Append(is_success.ToString()).Append(",");
						__text.Append(errorCode.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4040, RmiName_UnBlockFriendAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4040;
						__summary.rmiName = RmiName_UnBlockFriendAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The decoded values go to the UnBlockFriendAck handler.
					bool __ret = UnBlockFriendAck.Invoke(remote, c, facebook_id,is_success,errorCode);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_UnBlockFriendAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4040;
						__summary.rmiName = RmiName_UnBlockFriendAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// JoinFriendBattleAck payload: a bool success and an int errorCode.
			case (RmiID)4041:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					bool success;
					// success precedes errorCode here; the 4048 case puts errorCode first, so the
					// order is set per call.
					Nettention.Proud.Marshaler.Read(message, out success);
					int errorCode;
					Nettention.Proud.Marshaler.Read(message, out errorCode);
					core.PostCheckReadMessage(message, RmiName_JoinFriendBattleAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// success true and errorCode 0 give "True,0,".
						__text.Append(success.ToString()).Append(",");
						__text.Append(errorCode.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4041, RmiName_JoinFriendBattleAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4041;
						__summary.rmiName = RmiName_JoinFriendBattleAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives both values in read order.
					bool __ret = JoinFriendBattleAck.Invoke(remote, c, success,errorCode);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_JoinFriendBattleAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4041;
						__summary.rmiName = RmiName_JoinFriendBattleAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyReceiveFriendBattle payload: a single CUserMatchingInfo matchingData.
			case (RmiID)4042:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					MelmeRen.CUserMatchingInfo matchingData;
					// The matching info is one project-typed value decoded by CMyMarshaler.
					MelmeRen.CMyMarshaler.Read(message, out matchingData);
					core.PostCheckReadMessage(message, RmiName_NotifyReceiveFriendBattle);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// The trace holds whatever CUserMatchingInfo.ToString returns, followed by
						// a comma.
						__text.Append(matchingData.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4042, RmiName_NotifyReceiveFriendBattle, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4042;
						__summary.rmiName = RmiName_NotifyReceiveFriendBattle;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the decoded object.
					bool __ret = NotifyReceiveFriendBattle.Invoke(remote, c, matchingData);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyReceiveFriendBattle);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4042;
						__summary.rmiName = RmiName_NotifyReceiveFriendBattle;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// AcceptFriendBattleAck payload: a bool success and an int errorCode, in the same
			// order as the 4041 case.
			case (RmiID)4043:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					bool success;
					// The bool is read before the int.
					Nettention.Proud.Marshaler.Read(message, out success);
					int errorCode;
					Nettention.Proud.Marshaler.Read(message, out errorCode);
					core.PostCheckReadMessage(message, RmiName_AcceptFriendBattleAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// success false and errorCode 5 give "False,5,".
						__text.Append(success.ToString()).Append(",");
						__text.Append(errorCode.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4043, RmiName_AcceptFriendBattleAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4043;
						__summary.rmiName = RmiName_AcceptFriendBattleAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// Both values reach the handler unchanged.
					bool __ret = AcceptFriendBattleAck.Invoke(remote, c, success,errorCode);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_AcceptFriendBattleAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4043;
						__summary.rmiName = RmiName_AcceptFriendBattleAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// RefuseFriendBattleAck has the same bool-then-int layout as the 4043 case.
			case (RmiID)4044:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					bool success;
					// success first, errorCode second.
					Nettention.Proud.Marshaler.Read(message, out success);
					int errorCode;
					Nettention.Proud.Marshaler.Read(message, out errorCode);
					core.PostCheckReadMessage(message, RmiName_RefuseFriendBattleAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// The trace text follows the same "bool,int," shape.
						__text.Append(success.ToString()).Append(",");
						__text.Append(errorCode.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4044, RmiName_RefuseFriendBattleAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4044;
						__summary.rmiName = RmiName_RefuseFriendBattleAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The values go to the RefuseFriendBattleAck handler.
					bool __ret = RefuseFriendBattleAck.Invoke(remote, c, success,errorCode);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_RefuseFriendBattleAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4044;
						__summary.rmiName = RmiName_RefuseFriendBattleAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyRefuseFriendBattle has no payload.
			case (RmiID)4045:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					// The post-read check runs straight after the context, with only the RMI ID
					// consumed.
					core.PostCheckReadMessage(message, RmiName_NotifyRefuseFriendBattle);
					if(enableNotifyCallFromStub)
					{
						// No arguments means an empty trace string.
						StringBuilder __text = new StringBuilder();
						NotifyCallFromStub((RmiID)4045, RmiName_NotifyRefuseFriendBattle, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4045;
						__summary.rmiName = RmiName_NotifyRefuseFriendBattle;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler learns only the sender and context.
					bool __ret = NotifyRefuseFriendBattle.Invoke(remote, c);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyRefuseFriendBattle);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4045;
						__summary.rmiName = RmiName_NotifyRefuseFriendBattle;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyExpiredFriendBattleWaittingTime payload: a single string facebook_id.
			case (RmiID)4046:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					string facebook_id;
					// The only field is a string read by the library Marshaler.
					Nettention.Proud.Marshaler.Read(message, out facebook_id);
					core.PostCheckReadMessage(message, RmiName_NotifyExpiredFriendBattleWaittingTime);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// facebook_id "c" gives "c,".
						__text.Append(facebook_id.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4046, RmiName_NotifyExpiredFriendBattleWaittingTime, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4046;
						__summary.rmiName = RmiName_NotifyExpiredFriendBattleWaittingTime;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the string as decoded.
					bool __ret = NotifyExpiredFriendBattleWaittingTime.Invoke(remote, c, facebook_id);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyExpiredFriendBattleWaittingTime);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4046;
						__summary.rmiName = RmiName_NotifyExpiredFriendBattleWaittingTime;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyCancelFriendBattleByRequester payload: a single string facebook_id, the same
			// layout as the 4046 case.
			case (RmiID)4047:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					string facebook_id;
					// One string is the whole payload.
					Nettention.Proud.Marshaler.Read(message, out facebook_id);
					core.PostCheckReadMessage(message, RmiName_NotifyCancelFriendBattleByRequester);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// The trace is the string followed by a comma.
						__text.Append(facebook_id.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4047, RmiName_NotifyCancelFriendBattleByRequester, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4047;
						__summary.rmiName = RmiName_NotifyCancelFriendBattleByRequester;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The string goes to the cancel handler unchanged.
					bool __ret = NotifyCancelFriendBattleByRequester.Invoke(remote, c, facebook_id);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyCancelFriendBattleByRequester);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4047;
						__summary.rmiName = RmiName_NotifyCancelFriendBattleByRequester;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// ChangeInGameEquipBallAck payload: an int errorCode, a bool success, an int
			// nResultValue and a CEquipBallInfo updatedBallEquip.
			case (RmiID)4048:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int errorCode;
					// errorCode is read before success here, the reverse of the friend-battle
					// replies, so each call's order has to be taken from its own case.
					Nettention.Proud.Marshaler.Read(message, out errorCode);
					bool success;
					Nettention.Proud.Marshaler.Read(message, out success);
					int nResultValue;
					Nettention.Proud.Marshaler.Read(message, out nResultValue);
					MelmeRen.CEquipBallInfo updatedBallEquip;
					// The updated ball equip is a full CEquipBallInfo object, whereas the pin and
					// lane equivalents in the 4066 and 4069 cases carry only an int.
					MelmeRen.CMyMarshaler.Read(message, out updatedBallEquip);
					core.PostCheckReadMessage(message, RmiName_ChangeInGameEquipBallAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// errorCode 0, success true and nResultValue 1 start the trace as
						// "0,True,1," followed by the equip object's text.
						__text.Append(errorCode.ToString()).Append(",");
						__text.Append(success.ToString()).Append(",");
						__text.Append(nResultValue.ToString()).Append(",");
						__text.Append(updatedBallEquip.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4048, RmiName_ChangeInGameEquipBallAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4048;
						__summary.rmiName = RmiName_ChangeInGameEquipBallAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The four values are passed in read order, with errorCode first.
					bool __ret = ChangeInGameEquipBallAck.Invoke(remote, c, errorCode,success,nResultValue,updatedBallEquip);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_ChangeInGameEquipBallAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4048;
						__summary.rmiName = RmiName_ChangeInGameEquipBallAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyRankingSeasonInfoAck payload: a single RankingSeasonInfo season.
			case (RmiID)4049:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					MelmeRen.RankingSeasonInfo season;
					// The season value is decoded by CMyMarshaler.
					MelmeRen.CMyMarshaler.Read(message, out season);
					core.PostCheckReadMessage(message, RmiName_NotifyRankingSeasonInfoAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// The trace holds the season object's ToString text.
						__text.Append(season.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4049, RmiName_NotifyRankingSeasonInfoAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4049;
						__summary.rmiName = RmiName_NotifyRankingSeasonInfoAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the decoded season.
					bool __ret = NotifyRankingSeasonInfoAck.Invoke(remote, c, season);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyRankingSeasonInfoAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4049;
						__summary.rmiName = RmiName_NotifyRankingSeasonInfoAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyPlayerRankingInfoAck payload: a single CRankingInfo data.
			case (RmiID)4050:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					MelmeRen.CRankingInfo data;
					// One project-typed value, decoded by CMyMarshaler.
					MelmeRen.CMyMarshaler.Read(message, out data);
					core.PostCheckReadMessage(message, RmiName_NotifyPlayerRankingInfoAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// The trace is the object's ToString text followed by a comma.
						__text.Append(data.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4050, RmiName_NotifyPlayerRankingInfoAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4050;
						__summary.rmiName = RmiName_NotifyPlayerRankingInfoAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the decoded ranking info.
					bool __ret = NotifyPlayerRankingInfoAck.Invoke(remote, c, data);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyPlayerRankingInfoAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4050;
						__summary.rmiName = RmiName_NotifyPlayerRankingInfoAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyRankingList payload: a RankingType type, a RankingListResultType result and a
			// List<CRankingUserData> listDatas, all through CMyMarshaler.
			case (RmiID)4051:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					MelmeRen.RankingType type;
					// type and result are read before the list, each by its own CMyMarshaler
					// overload.
					MelmeRen.CMyMarshaler.Read(message, out type);
					MelmeRen.RankingListResultType result;
					MelmeRen.CMyMarshaler.Read(message, out result);
					List<MelmeRen.CRankingUserData> listDatas;
					MelmeRen.CMyMarshaler.Read(message, out listDatas);
					core.PostCheckReadMessage(message, RmiName_NotifyRankingList);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						__text.Append(type.ToString()).Append(",");
						__text.Append(result.ToString()).Append(",");
						// The list appears in the trace by its type name only.
						__text.Append(listDatas.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4051, RmiName_NotifyRankingList, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4051;
						__summary.rmiName = RmiName_NotifyRankingList;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The three values reach the handler in read order.
					bool __ret = NotifyRankingList.Invoke(remote, c, type,result,listDatas);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyRankingList);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4051;
						__summary.rmiName = RmiName_NotifyRankingList;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyPlayerRankingHistoryAck payload: one CRankingUserHistory data, then a
			// List<CRankingUserHistory> historyDatas.
			case (RmiID)4052:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					MelmeRen.CRankingUserHistory data;
					// The single history entry comes before the list of the same element type;
					// reading them the other way round would fail or misalign.
					MelmeRen.CMyMarshaler.Read(message, out data);
					List<MelmeRen.CRankingUserHistory> historyDatas;
					MelmeRen.CMyMarshaler.Read(message, out historyDatas);
					core.PostCheckReadMessage(message, RmiName_NotifyPlayerRankingHistoryAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						__text.Append(data.ToString()).Append(",");
						// The single entry's ToString text is followed by the list's type name in
						// the trace.
						__text.Append(historyDatas.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4052, RmiName_NotifyPlayerRankingHistoryAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4052;
						__summary.rmiName = RmiName_NotifyPlayerRankingHistoryAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the single entry and then the list.
					bool __ret = NotifyPlayerRankingHistoryAck.Invoke(remote, c, data,historyDatas);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyPlayerRankingHistoryAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4052;
						__summary.rmiName = RmiName_NotifyPlayerRankingHistoryAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyPayPeriodicReward payload: a bool Periodic_result, an int Periodic_amount,
			// bytes Periodic_type and Periodic_regard, ints Periodic_eid and Periodic_exp, a byte
			// Periodic_Pbid and an int Periodic_Peid.
			case (RmiID)4053:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					bool Periodic_result;
					Nettention.Proud.Marshaler.Read(message, out Periodic_result);
					int Periodic_amount;
					Nettention.Proud.Marshaler.Read(message, out Periodic_amount);
					byte Periodic_type;
					Nettention.Proud.Marshaler.Read(message, out Periodic_type);
					byte Periodic_regard;
					// The two adjacent bytes can be swapped without a decode error, so their order
					// is set only by agreement with the sender.
					Nettention.Proud.Marshaler.Read(message, out Periodic_regard);
					int Periodic_eid;
					// Here eid is read before exp, the reverse of the 4031 case, even though the
					// fields around them are similar.
					Nettention.Proud.Marshaler.Read(message, out Periodic_eid);
					int Periodic_exp;
					Nettention.Proud.Marshaler.Read(message, out Periodic_exp);
					byte Periodic_Pbid;
					// Periodic_Pbid is a byte set between two ints, so its width is what keeps
					// Periodic_Peid aligned.
					Nettention.Proud.Marshaler.Read(message, out Periodic_Pbid);
					int Periodic_Peid;
					Nettention.Proud.Marshaler.Read(message, out Periodic_Peid);
					core.PostCheckReadMessage(message, RmiName_NotifyPayPeriodicReward);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// result true, amount 10, type 1, regard 2, eid 3, exp 4, Pbid 5 and Peid
						// 6 give "True,10,1,2,3,4,5,6,".
						__text.Append(Periodic_result.ToString()).Append(",");
						__text.Append(Periodic_amount.ToString()).Append(",");
						__text.Append(Periodic_type.ToString()).Append(",");
						__text.Append(Periodic_regard.ToString()).Append(",");
						__text.Append(Periodic_eid.ToString()).Append(",");
						__text.Append(Periodic_exp.ToString()).Append(",");
						__text.Append(Periodic_Pbid.ToString()).Append(",");
						__text.Append(Periodic_Peid.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4053, RmiName_NotifyPayPeriodicReward, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4053;
						__summary.rmiName = RmiName_NotifyPayPeriodicReward;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// All eight values go to the handler in read order.
					bool __ret = NotifyPayPeriodicReward.Invoke(remote, c, Periodic_result,Periodic_amount,Periodic_type,Periodic_regard,Periodic_eid,Periodic_exp,Periodic_Pbid,Periodic_Peid);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyPayPeriodicReward);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4053;
						__summary.rmiName = RmiName_NotifyPayPeriodicReward;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyNewBallPath payload: an int frameTime, a short projectileIndex and a
			// CNewBowlingVector finalPos.
			case (RmiID)4054:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int frameTime;
					Nettention.Proud.Marshaler.Read(message, out frameTime);
					short projectileIndex;
					Nettention.Proud.Marshaler.Read(message, out projectileIndex);
					MelmeRen.CNewBowlingVector finalPos;
					// The vector type here is CNewBowlingVector, not the CBowlingVector of the
					// 4013 case, so a different CMyMarshaler overload decodes it.
					MelmeRen.CMyMarshaler.Read(message, out finalPos);
					core.PostCheckReadMessage(message, RmiName_NotifyNewBallPath);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// frameTime 60 and projectileIndex 0 start the trace as "60,0," followed
						// by the vector's text.
						__text.Append(frameTime.ToString()).Append(",");
						__text.Append(projectileIndex.ToString()).Append(",");
						__text.Append(finalPos.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4054, RmiName_NotifyNewBallPath, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4054;
						__summary.rmiName = RmiName_NotifyNewBallPath;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The three values reach the NotifyNewBallPath handler.
					bool __ret = NotifyNewBallPath.Invoke(remote, c, frameTime,projectileIndex,finalPos);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyNewBallPath);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4054;
						__summary.rmiName = RmiName_NotifyNewBallPath;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyNewPinPath payload: an int frameTime, a short projectileIndex and a
			// List<CBowlingVector> finalPosList.
			case (RmiID)4055:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int frameTime;
					Nettention.Proud.Marshaler.Read(message, out frameTime);
					short projectileIndex;
					Nettention.Proud.Marshaler.Read(message, out projectileIndex);
					List<MelmeRen.CBowlingVector> finalPosList;
					// The list elements are CBowlingVector, the same as the 4014 case, even though
					// the ball counterpart in the 4054 case uses CNewBowlingVector.
					MelmeRen.CMyMarshaler.Read(message, out finalPosList);
					core.PostCheckReadMessage(message, RmiName_NotifyNewPinPath);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						__text.Append(frameTime.ToString()).Append(",");
						__text.Append(projectileIndex.ToString()).Append(",");
						// The list shows only its type name in the trace.
						__text.Append(finalPosList.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4055, RmiName_NotifyNewPinPath, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4055;
						__summary.rmiName = RmiName_NotifyNewPinPath;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the list as decoded.
					bool __ret = NotifyNewPinPath.Invoke(remote, c, frameTime,projectileIndex,finalPosList);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyNewPinPath);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4055;
						__summary.rmiName = RmiName_NotifyNewPinPath;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyBinaryRoundPath payload: an int frameTime, a bool changeRound, then two
			// strings ballPath and pinPath.
			case (RmiID)4056:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int frameTime;
					Nettention.Proud.Marshaler.Read(message, out frameTime);
					bool changeRound;
					Nettention.Proud.Marshaler.Read(message, out changeRound);
					string ballPath;
					// The two strings are the same type and adjacent, so only their order
					// separates the ball path from the pin path.
					Nettention.Proud.Marshaler.Read(message, out ballPath);
					string pinPath;
					Nettention.Proud.Marshaler.Read(message, out pinPath);
					core.PostCheckReadMessage(message, RmiName_NotifyBinaryRoundPath);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// frameTime 1, changeRound false, ballPath "b" and pinPath "p" give
						// "1,False,b,p,".
						__text.Append(frameTime.ToString()).Append(",");
						__text.Append(changeRound.ToString()).Append(",");
						__text.Append(ballPath.ToString()).Append(",");
						__text.Append(pinPath.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4056, RmiName_NotifyBinaryRoundPath, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4056;
						__summary.rmiName = RmiName_NotifyBinaryRoundPath;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// Both path strings go to the handler undecoded.
					bool __ret = NotifyBinaryRoundPath.Invoke(remote, c, frameTime,changeRound,ballPath,pinPath);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyBinaryRoundPath);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4056;
						__summary.rmiName = RmiName_NotifyBinaryRoundPath;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyMoveGameServer payload: a string ip and an int port.
			case (RmiID)4057:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					string ip;
					// ip arrives as a string, and this method neither parses nor checks it.
					Nettention.Proud.Marshaler.Read(message, out ip);
					int port;
					// port is read as a full int; no range check is made here.
					Nettention.Proud.Marshaler.Read(message, out port);
					core.PostCheckReadMessage(message, RmiName_NotifyMoveGameServer);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// ip "h" with port 1 gives "h,1,".
						__text.Append(ip.ToString()).Append(",");
						__text.Append(port.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4057, RmiName_NotifyMoveGameServer, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4057;
						__summary.rmiName = RmiName_NotifyMoveGameServer;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the address text and port exactly as sent.
					bool __ret = NotifyMoveGameServer.Invoke(remote, c, ip,port);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyMoveGameServer);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4057;
						__summary.rmiName = RmiName_NotifyMoveGameServer;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyRoulette payload: a RouletteResultType resultType and a List<CReward>
			// rewardList, both through CMyMarshaler.
			case (RmiID)4058:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					MelmeRen.RouletteResultType resultType;
					// The result type is read before the list.
					MelmeRen.CMyMarshaler.Read(message, out resultType);
					List<MelmeRen.CReward> rewardList;
					MelmeRen.CMyMarshaler.Read(message, out rewardList);
					core.PostCheckReadMessage(message, RmiName_NotifyRoulette);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						__text.Append(resultType.ToString()).Append(",");
						// The reward list shows its type name in the trace.
						__text.Append(rewardList.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4058, RmiName_NotifyRoulette, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4058;
						__summary.rmiName = RmiName_NotifyRoulette;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// Both values reach the handler in read order.
					bool __ret = NotifyRoulette.Invoke(remote, c, resultType,rewardList);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyRoulette);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4058;
						__summary.rmiName = RmiName_NotifyRoulette;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifySingleStagePlayInfo payload: three ints stage, finalRound and score.
			case (RmiID)4059:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int stage;
					// All three fields are ints, so only their order distinguishes them.
					Nettention.Proud.Marshaler.Read(message, out stage);
					int finalRound;
					Nettention.Proud.Marshaler.Read(message, out finalRound);
					int score;
					Nettention.Proud.Marshaler.Read(message, out score);
					core.PostCheckReadMessage(message, RmiName_NotifySingleStagePlayInfo);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// stage 3, finalRound 10 and score 180 give "3,10,180,".
						__text.Append(stage.ToString()).Append(",");
						__text.Append(finalRound.ToString()).Append(",");
						__text.Append(score.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4059, RmiName_NotifySingleStagePlayInfo, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4059;
						__summary.rmiName = RmiName_NotifySingleStagePlayInfo;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The three ints are passed on in read order.
					bool __ret = NotifySingleStagePlayInfo.Invoke(remote, c, stage,finalRound,score);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifySingleStagePlayInfo);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4059;
						__summary.rmiName = RmiName_NotifySingleStagePlayInfo;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// BuyInGameEquipBallAck payload: a bool success, an int errorCode and an int buyCount.
			case (RmiID)4060:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					bool success;
					// Unlike the 4048 change reply, success comes before errorCode here.
					Nettention.Proud.Marshaler.Read(message, out success);
					int errorCode;
					Nettention.Proud.Marshaler.Read(message, out errorCode);
					int buyCount;
					Nettention.Proud.Marshaler.Read(message, out buyCount);
					core.PostCheckReadMessage(message, RmiName_BuyInGameEquipBallAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// success true, errorCode 0 and buyCount 1 give "True,0,1,".
						__text.Append(success.ToString()).Append(",");
						__text.Append(errorCode.ToString()).Append(",");
						__text.Append(buyCount.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4060, RmiName_BuyInGameEquipBallAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4060;
						__summary.rmiName = RmiName_BuyInGameEquipBallAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The three values go to the handler unchanged.
					bool __ret = BuyInGameEquipBallAck.Invoke(remote, c, success,errorCode,buyCount);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_BuyInGameEquipBallAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4060;
						__summary.rmiName = RmiName_BuyInGameEquipBallAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyChangeConsumeItem payload: an int nTableID and a short nDBValue.
			case (RmiID)4061:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int nTableID;
					Nettention.Proud.Marshaler.Read(message, out nTableID);
					short nDBValue;
					// nDBValue is a short, so the handler sees values only in the short range of
					// -32768 to 32767.
					Nettention.Proud.Marshaler.Read(message, out nDBValue);
					core.PostCheckReadMessage(message, RmiName_NotifyChangeConsumeItem);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// nTableID 5 and nDBValue 2 give "5,2,".
						__text.Append(nTableID.ToString()).Append(",");
						__text.Append(nDBValue.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4061, RmiName_NotifyChangeConsumeItem, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4061;
						__summary.rmiName = RmiName_NotifyChangeConsumeItem;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// Both values are passed straight through.
					bool __ret = NotifyChangeConsumeItem.Invoke(remote, c, nTableID,nDBValue);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyChangeConsumeItem);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4061;
						__summary.rmiName = RmiName_NotifyChangeConsumeItem;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifySystemPopUp payload: two strings, title then msg.
			case (RmiID)4062:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					string title;
					// The two strings are the same type, so their order alone decides which one is
					// the title.
					Nettention.Proud.Marshaler.Read(message, out title);
					string msg;
					Nettention.Proud.Marshaler.Read(message, out msg);
					core.PostCheckReadMessage(message, RmiName_NotifySystemPopUp);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// title "t" and msg "m" give "t,m,"; commas inside either string would
						// make the trace hard to split.
						__text.Append(title.ToString()).Append(",");
						__text.Append(msg.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4062, RmiName_NotifySystemPopUp, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4062;
						__summary.rmiName = RmiName_NotifySystemPopUp;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the title and message text as sent.
					bool __ret = NotifySystemPopUp.Invoke(remote, c, title,msg);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifySystemPopUp);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4062;
						__summary.rmiName = RmiName_NotifySystemPopUp;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifySearchPlayer payload: a single List<CSearchPlayerInfo> infoList.
			case (RmiID)4063:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					List<MelmeRen.CSearchPlayerInfo> infoList;
					// The list is read in one CMyMarshaler call.
					MelmeRen.CMyMarshaler.Read(message, out infoList);
					core.PostCheckReadMessage(message, RmiName_NotifySearchPlayer);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// The trace records only the list's type name.
						__text.Append(infoList.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4063, RmiName_NotifySearchPlayer, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4063;
						__summary.rmiName = RmiName_NotifySearchPlayer;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the decoded list, which may be empty.
					bool __ret = NotifySearchPlayer.Invoke(remote, c, infoList);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifySearchPlayer);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4063;
						__summary.rmiName = RmiName_NotifySearchPlayer;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// UserPingAck payload: a single Dictionary<int,int> PingList.
			case (RmiID)4064:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					Dictionary<int,int> PingList;
					// The dictionary is decoded by CMyMarshaler, like the lane counts in the 4025
					// case.
					MelmeRen.CMyMarshaler.Read(message, out PingList);
					core.PostCheckReadMessage(message, RmiName_UserPingAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// The trace shows the dictionary's type name only.
						__text.Append(PingList.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4064, RmiName_UserPingAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4064;
						__summary.rmiName = RmiName_UserPingAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the dictionary as decoded.
					bool __ret = UserPingAck.Invoke(remote, c, PingList);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_UserPingAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4064;
						__summary.rmiName = RmiName_UserPingAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// RollBackFrameAck payload: a bool bWait and an int beforeProcessingTime.
			case (RmiID)4065:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					bool bWait;
					// The bool is read first, then the int.
					Nettention.Proud.Marshaler.Read(message, out bWait);
					int beforeProcessingTime;
					Nettention.Proud.Marshaler.Read(message, out beforeProcessingTime);
					core.PostCheckReadMessage(message, RmiName_RollBackFrameAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// bWait true and beforeProcessingTime 16 give "True,16,".
						__text.Append(bWait.ToString()).Append(",");
						__text.Append(beforeProcessingTime.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4065, RmiName_RollBackFrameAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4065;
						__summary.rmiName = RmiName_RollBackFrameAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// Both values reach the handler in read order.
					bool __ret = RollBackFrameAck.Invoke(remote, c, bWait,beforeProcessingTime);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_RollBackFrameAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4065;
						__summary.rmiName = RmiName_RollBackFrameAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// ChangeInGameEquipPinAck payload: int errorCode, bool success, int nResultValue, int
			// updatedPinEquip.
			case (RmiID)4066:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int errorCode;
					Nettention.Proud.Marshaler.Read(message, out errorCode);
					bool success;
					Nettention.Proud.Marshaler.Read(message, out success);
					int nResultValue;
					Nettention.Proud.Marshaler.Read(message, out nResultValue);
					int updatedPinEquip;
					// The updated pin equip is a plain int here, not an info object like the ball
					// reply in the 4048 case.
					Nettention.Proud.Marshaler.Read(message, out updatedPinEquip);
					core.PostCheckReadMessage(message, RmiName_ChangeInGameEquipPinAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// errorCode 0, success true, nResultValue 1 and updatedPinEquip 2 give
						// "0,True,1,2,".
						__text.Append(errorCode.ToString()).Append(",");
						__text.Append(success.ToString()).Append(",");
						__text.Append(nResultValue.ToString()).Append(",");
						__text.Append(updatedPinEquip.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4066, RmiName_ChangeInGameEquipPinAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4066;
						__summary.rmiName = RmiName_ChangeInGameEquipPinAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The four values go to the handler in read order, with errorCode first.
					bool __ret = ChangeInGameEquipPinAck.Invoke(remote, c, errorCode,success,nResultValue,updatedPinEquip);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_ChangeInGameEquipPinAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4066;
						__summary.rmiName = RmiName_ChangeInGameEquipPinAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// BuyInGameEquipPinAck payload: a bool success, an int errorCode and an int buyCount,
			// laid out like the 4060 ball purchase reply.
			case (RmiID)4067:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					bool success;
					// success first, then the two ints.
					Nettention.Proud.Marshaler.Read(message, out success);
					int errorCode;
					Nettention.Proud.Marshaler.Read(message, out errorCode);
					int buyCount;
					Nettention.Proud.Marshaler.Read(message, out buyCount);
					core.PostCheckReadMessage(message, RmiName_BuyInGameEquipPinAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// The trace follows the "bool,int,int," shape, e.g. "False,3,0,".
						__text.Append(success.ToString()).Append(",");
						__text.Append(errorCode.ToString()).Append(",");
						__text.Append(buyCount.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4067, RmiName_BuyInGameEquipPinAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4067;
						__summary.rmiName = RmiName_BuyInGameEquipPinAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The values go to the pin purchase handler.
					bool __ret = BuyInGameEquipPinAck.Invoke(remote, c, success,errorCode,buyCount);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_BuyInGameEquipPinAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4067;
						__summary.rmiName = RmiName_BuyInGameEquipPinAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyMissionProgress payload: ints AccumulatedScore and ConditionScore, then a bool
			// cannotComplete.
			case (RmiID)4068:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int AccumulatedScore;
					// The two scores are adjacent ints, so swapping them would decode without
					// error but reverse their meaning.
					Nettention.Proud.Marshaler.Read(message, out AccumulatedScore);
					int ConditionScore;
					Nettention.Proud.Marshaler.Read(message, out ConditionScore);
					bool cannotComplete;
					Nettention.Proud.Marshaler.Read(message, out cannotComplete);
					core.PostCheckReadMessage(message, RmiName_NotifyMissionProgress);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// AccumulatedScore 40, ConditionScore 100 and cannotComplete false give
						// "40,100,False,".
						__text.Append(AccumulatedScore.ToString()).Append(",");
						__text.Append(ConditionScore.ToString()).Append(",");
						__text.Append(cannotComplete.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4068, RmiName_NotifyMissionProgress, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4068;
						__summary.rmiName = RmiName_NotifyMissionProgress;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the scores and the flag as sent; nothing here compares
					// the two scores.
					bool __ret = NotifyMissionProgress.Invoke(remote, c, AccumulatedScore,ConditionScore,cannotComplete);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyMissionProgress);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4068;
						__summary.rmiName = RmiName_NotifyMissionProgress;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// ChangeInGameEquipLaneAck payload: int errorCode, bool success, int nResultValue, int
			// updatedLaneEquip, the same layout as the 4066 pin reply.
			case (RmiID)4069:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int errorCode;
					// errorCode leads, as in the other equip-change replies.
					Nettention.Proud.Marshaler.Read(message, out errorCode);
					bool success;
					Nettention.Proud.Marshaler.Read(message, out success);
					int nResultValue;
					Nettention.Proud.Marshaler.Read(message, out nResultValue);
					int updatedLaneEquip;
					Nettention.Proud.Marshaler.Read(message, out updatedLaneEquip);
					core.PostCheckReadMessage(message, RmiName_ChangeInGameEquipLaneAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// The trace shape is "int,bool,int,int,".
						__text.Append(errorCode.ToString()).Append(",");
						__text.Append(success.ToString()).Append(",");
						__text.Append(nResultValue.ToString()).Append(",");
						__text.Append(updatedLaneEquip.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4069, RmiName_ChangeInGameEquipLaneAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4069;
						__summary.rmiName = RmiName_ChangeInGameEquipLaneAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The values go to the lane change handler.
					bool __ret = ChangeInGameEquipLaneAck.Invoke(remote, c, errorCode,success,nResultValue,updatedLaneEquip);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_ChangeInGameEquipLaneAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4069;
						__summary.rmiName = RmiName_ChangeInGameEquipLaneAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// BuyInGameEquipLaneAck payload: bool success, int errorCode, int buyCount, the same
			// layout as the ball and pin purchase replies.
			case (RmiID)4070:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					bool success;
					// success is read first.
					Nettention.Proud.Marshaler.Read(message, out success);
					int errorCode;
					Nettention.Proud.Marshaler.Read(message, out errorCode);
					int buyCount;
					Nettention.Proud.Marshaler.Read(message, out buyCount);
					core.PostCheckReadMessage(message, RmiName_BuyInGameEquipLaneAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// success true, errorCode 0 and buyCount 2 give "True,0,2,".
						__text.Append(success.ToString()).Append(",");
						__text.Append(errorCode.ToString()).Append(",");
						__text.Append(buyCount.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4070, RmiName_BuyInGameEquipLaneAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4070;
						__summary.rmiName = RmiName_BuyInGameEquipLaneAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The three values go to the lane purchase handler.
					bool __ret = BuyInGameEquipLaneAck.Invoke(remote, c, success,errorCode,buyCount);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_BuyInGameEquipLaneAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4070;
						__summary.rmiName = RmiName_BuyInGameEquipLaneAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// RewardPinPieceAck payload: a bool success, ints nID and nPosInTable, a string
			// rewardJson and a byte nodeCount.
			case (RmiID)4071:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					bool success;
					Nettention.Proud.Marshaler.Read(message, out success);
					int nID;
					Nettention.Proud.Marshaler.Read(message, out nID);
					int nPosInTable;
					Nettention.Proud.Marshaler.Read(message, out nPosInTable);
					string rewardJson;
					// rewardJson is read as a plain string; this method does not parse it as JSON.
					Nettention.Proud.Marshaler.Read(message, out rewardJson);
					byte nodeCount;
					// nodeCount is a byte, so the handler sees 0 to 255.
					Nettention.Proud.Marshaler.Read(message, out nodeCount);
					core.PostCheckReadMessage(message, RmiName_RewardPinPieceAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// success true, nID 1, nPosInTable 2, rewardJson "r" and nodeCount 3 give
						// "True,1,2,r,3,".
						__text.Append(success.ToString()).Append(",");
						__text.Append(nID.ToString()).Append(",");
						__text.Append(nPosInTable.ToString()).Append(",");
						__text.Append(rewardJson.ToString()).Append(",");
						__text.Append(nodeCount.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4071, RmiName_RewardPinPieceAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4071;
						__summary.rmiName = RmiName_RewardPinPieceAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The reward text is passed on raw, for the handler to interpret.
					bool __ret = RewardPinPieceAck.Invoke(remote, c, success,nID,nPosInTable,rewardJson,nodeCount);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_RewardPinPieceAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4071;
						__summary.rmiName = RmiName_RewardPinPieceAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// RewardLanePieceAck has the same five-field layout as the 4071 case.
			case (RmiID)4072:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					bool success;
					Nettention.Proud.Marshaler.Read(message, out success);
					int nID;
					Nettention.Proud.Marshaler.Read(message, out nID);
					int nPosInTable;
					Nettention.Proud.Marshaler.Read(message, out nPosInTable);
					string rewardJson;
					// rewardJson again arrives as an unparsed string.
					Nettention.Proud.Marshaler.Read(message, out rewardJson);
					byte nodeCount;
					Nettention.Proud.Marshaler.Read(message, out nodeCount);
					core.PostCheckReadMessage(message, RmiName_RewardLanePieceAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// The trace text is built the same way as in the pin-piece reply.
						__text.Append(success.ToString()).Append(",");
						__text.Append(nID.ToString()).Append(",");
						__text.Append(nPosInTable.ToString()).Append(",");
						__text.Append(rewardJson.ToString()).Append(",");
						__text.Append(nodeCount.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4072, RmiName_RewardLanePieceAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4072;
						__summary.rmiName = RmiName_RewardLanePieceAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The decoded values go to the lane-piece handler.
					bool __ret = RewardLanePieceAck.Invoke(remote, c, success,nID,nPosInTable,rewardJson,nodeCount);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_RewardLanePieceAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4072;
						__summary.rmiName = RmiName_RewardLanePieceAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyChangeDiamond payload: a single int dia.
			case (RmiID)4073:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int dia;
					// The diamond amount is an int, unlike the long chip and gold values.
					Nettention.Proud.Marshaler.Read(message, out dia);
					core.PostCheckReadMessage(message, RmiName_NotifyChangeDiamond);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// dia 25 gives "25,".
						__text.Append(dia.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4073, RmiName_NotifyChangeDiamond, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4073;
						__summary.rmiName = RmiName_NotifyChangeDiamond;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the value unchanged.
					bool __ret = NotifyChangeDiamond.Invoke(remote, c, dia);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyChangeDiamond);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4073;
						__summary.rmiName = RmiName_NotifyChangeDiamond;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// MiniGameHiLowStartAck payload: a single CNetHiLowDelearPlayInfo info.
			case (RmiID)4074:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					MelmeRen.CNetHiLowDelearPlayInfo info;
					// The info object is decoded by CMyMarshaler.
					MelmeRen.CMyMarshaler.Read(message, out info);
					core.PostCheckReadMessage(message, RmiName_MiniGameHiLowStartAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// The trace holds the object's ToString text.
						__text.Append(info.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4074, RmiName_MiniGameHiLowStartAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4074;
						__summary.rmiName = RmiName_MiniGameHiLowStartAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the decoded info.
					bool __ret = MiniGameHiLowStartAck.Invoke(remote, c, info);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_MiniGameHiLowStartAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4074;
						__summary.rmiName = RmiName_MiniGameHiLowStartAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// MiniGameHiLowPlayAck payload: a single CNetHiLowGamblerPlayInfo info, a different
			// type from the 4074 start reply's info.
			case (RmiID)4075:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					MelmeRen.CNetHiLowGamblerPlayInfo info;
					// The type decides which CMyMarshaler overload runs, so a sender writing the
					// other info type would not decode here.
					MelmeRen.CMyMarshaler.Read(message, out info);
					core.PostCheckReadMessage(message, RmiName_MiniGameHiLowPlayAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// The trace is the object's text followed by a comma.
						__text.Append(info.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4075, RmiName_MiniGameHiLowPlayAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4075;
						__summary.rmiName = RmiName_MiniGameHiLowPlayAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The decoded info goes to the play handler.
					bool __ret = MiniGameHiLowPlayAck.Invoke(remote, c, info);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_MiniGameHiLowPlayAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4075;
						__summary.rmiName = RmiName_MiniGameHiLowPlayAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyMiniGameHiLowRewardAck payload: three ints nType, nNum and nReward.
			case (RmiID)4076:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int nType;
					// The three ints are told apart only by their order.
					Nettention.Proud.Marshaler.Read(message, out nType);
					int nNum;
					Nettention.Proud.Marshaler.Read(message, out nNum);
					int nReward;
					Nettention.Proud.Marshaler.Read(message, out nReward);
					core.PostCheckReadMessage(message, RmiName_NotifyMiniGameHiLowRewardAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// nType 1, nNum 2 and nReward 300 give "1,2,300,".
						__text.Append(nType.ToString()).Append(",");
						__text.Append(nNum.ToString()).Append(",");
						__text.Append(nReward.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4076, RmiName_NotifyMiniGameHiLowRewardAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4076;
						__summary.rmiName = RmiName_NotifyMiniGameHiLowRewardAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The values go to the handler in read order.
					bool __ret = NotifyMiniGameHiLowRewardAck.Invoke(remote, c, nType,nNum,nReward);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyMiniGameHiLowRewardAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4076;
						__summary.rmiName = RmiName_NotifyMiniGameHiLowRewardAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyUseItemSkillAck payload: a bool busbCanUse, an int iPayCost and an int
			// iItemType.
			case (RmiID)4077:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					bool busbCanUse;
					// The bool is read first, then the two ints.
					Nettention.Proud.Marshaler.Read(message, out busbCanUse);
					int iPayCost;
					Nettention.Proud.Marshaler.Read(message, out iPayCost);
					int iItemType;
					Nettention.Proud.Marshaler.Read(message, out iItemType);
					core.PostCheckReadMessage(message, RmiName_NotifyUseItemSkillAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// busbCanUse true, iPayCost 10 and iItemType 4 give "True,10,4,".
						__text.Append(busbCanUse.ToString()).Append(",");
						__text.Append(iPayCost.ToString()).Append(",");
						__text.Append(iItemType.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4077, RmiName_NotifyUseItemSkillAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4077;
						__summary.rmiName = RmiName_NotifyUseItemSkillAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The three values reach the handler unchanged.
					bool __ret = NotifyUseItemSkillAck.Invoke(remote, c, busbCanUse,iPayCost,iItemType);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyUseItemSkillAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4077;
						__summary.rmiName = RmiName_NotifyUseItemSkillAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyChangeStaminaAck payload: an int _stamina and a long _remainTime.
			case (RmiID)4078:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int _stamina;
					Nettention.Proud.Marshaler.Read(message, out _stamina);
					long _remainTime;
					// _remainTime is a long, so it has to be read with the long overload to keep
					// the post-read check aligned.
					Nettention.Proud.Marshaler.Read(message, out _remainTime);
					core.PostCheckReadMessage(message, RmiName_NotifyChangeStaminaAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// _stamina 5 and _remainTime 60000 give "5,60000,".
						__text.Append(_stamina.ToString()).Append(",");
						__text.Append(_remainTime.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4078, RmiName_NotifyChangeStaminaAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4078;
						__summary.rmiName = RmiName_NotifyChangeStaminaAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// Both values go to the handler as read.
					bool __ret = NotifyChangeStaminaAck.Invoke(remote, c, _stamina,_remainTime);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyChangeStaminaAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4078;
						__summary.rmiName = RmiName_NotifyChangeStaminaAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyWeeklyChallengeInfo payload: a long _remainTime and a
			// List<CNetWeeklyChallenge> _lst.
			case (RmiID)4079:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					long _remainTime;
					// The long comes first, through the library Marshaler, before the list read by
					// CMyMarshaler.
					Nettention.Proud.Marshaler.Read(message, out _remainTime);
					List<MelmeRen.CNetWeeklyChallenge> _lst;
					MelmeRen.CMyMarshaler.Read(message, out _lst);
					core.PostCheckReadMessage(message, RmiName_NotifyWeeklyChallengeInfo);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// _remainTime prints as a number, and the list as its type name.
						__text.Append(_remainTime.ToString()).Append(",");
						__text.Append(_lst.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4079, RmiName_NotifyWeeklyChallengeInfo, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4079;
						__summary.rmiName = RmiName_NotifyWeeklyChallengeInfo;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the time and the decoded list.
					bool __ret = NotifyWeeklyChallengeInfo.Invoke(remote, c, _remainTime,_lst);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyWeeklyChallengeInfo);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4079;
						__summary.rmiName = RmiName_NotifyWeeklyChallengeInfo;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyWeeklyChallengeState payload: a single List<CNetWeeklyChallengeState> _lst.
			case (RmiID)4080:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					List<MelmeRen.CNetWeeklyChallengeState> _lst;
					// One CMyMarshaler call reads the whole list.
					MelmeRen.CMyMarshaler.Read(message, out _lst);
					core.PostCheckReadMessage(message, RmiName_NotifyWeeklyChallengeState);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// The trace shows only the list's type name.
						__text.Append(_lst.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4080, RmiName_NotifyWeeklyChallengeState, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4080;
						__summary.rmiName = RmiName_NotifyWeeklyChallengeState;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The decoded list goes to the state handler.
					bool __ret = NotifyWeeklyChallengeState.Invoke(remote, c, _lst);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyWeeklyChallengeState);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4080;
						__summary.rmiName = RmiName_NotifyWeeklyChallengeState;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyWeeklyChallengeReward payload: a single List<CReward> _lst, the same element
			// type as the roulette rewards in the 4058 case.
			case (RmiID)4081:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					List<MelmeRen.CReward> _lst;
					// The reward list is decoded in one call.
					MelmeRen.CMyMarshaler.Read(message, out _lst);
					core.PostCheckReadMessage(message, RmiName_NotifyWeeklyChallengeReward);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// The trace holds the list's type name.
						__text.Append(_lst.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4081, RmiName_NotifyWeeklyChallengeReward, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4081;
						__summary.rmiName = RmiName_NotifyWeeklyChallengeReward;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the reward list as decoded.
					bool __ret = NotifyWeeklyChallengeReward.Invoke(remote, c, _lst);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyWeeklyChallengeReward);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4081;
						__summary.rmiName = RmiName_NotifyWeeklyChallengeReward;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyWeeklyChallengeJoinWait has no payload.
			case (RmiID)4082:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					// Only the RMI ID has been consumed when the check runs.
					core.PostCheckReadMessage(message, RmiName_NotifyWeeklyChallengeJoinWait);
					if(enableNotifyCallFromStub)
					{
						// The trace text is empty.
						StringBuilder __text = new StringBuilder();
						NotifyCallFromStub((RmiID)4082, RmiName_NotifyWeeklyChallengeJoinWait, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4082;
						__summary.rmiName = RmiName_NotifyWeeklyChallengeJoinWait;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives just the sender and context.
					bool __ret = NotifyWeeklyChallengeJoinWait.Invoke(remote, c);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyWeeklyChallengeJoinWait);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4082;
						__summary.rmiName = RmiName_NotifyWeeklyChallengeJoinWait;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// BuyCashStepCheckAck payload: a bool success and a string startDay.
			case (RmiID)4083:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					bool success;
					Nettention.Proud.Marshaler.Read(message, out success);
					string startDay;
					// startDay arrives as a string, not as a DateTime through CMyMarshaler like
					// other time values in this switch, so any date parsing is left to the
					// handler.
					Nettention.Proud.Marshaler.Read(message, out startDay);
					core.PostCheckReadMessage(message, RmiName_BuyCashStepCheckAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// success true and startDay "d" give "True,d,".
						__text.Append(success.ToString()).Append(",");
						__text.Append(startDay.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4083, RmiName_BuyCashStepCheckAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4083;
						__summary.rmiName = RmiName_BuyCashStepCheckAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the date text unparsed.
					bool __ret = BuyCashStepCheckAck.Invoke(remote, c, success,startDay);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_BuyCashStepCheckAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4083;
						__summary.rmiName = RmiName_BuyCashStepCheckAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// BuyCashStepApplyAck payload: a bool success and a string nextCashDay, laid out like
			// the 4083 case.
			case (RmiID)4084:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					bool success;
					Nettention.Proud.Marshaler.Read(message, out success);
					string nextCashDay;
					// nextCashDay is also plain text, with no date parsing here.
					Nettention.Proud.Marshaler.Read(message, out nextCashDay);
					core.PostCheckReadMessage(message, RmiName_BuyCashStepApplyAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// The trace joins the bool and the string with commas.
						__text.Append(success.ToString()).Append(",");
						__text.Append(nextCashDay.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4084, RmiName_BuyCashStepApplyAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4084;
						__summary.rmiName = RmiName_BuyCashStepApplyAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// Both values go to the apply handler.
					bool __ret = BuyCashStepApplyAck.Invoke(remote, c, success,nextCashDay);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_BuyCashStepApplyAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4084;
						__summary.rmiName = RmiName_BuyCashStepApplyAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyGiftBoxAck payload: a bool isFirst, a List<CGiftBoxInfo>, and two
			// List<CGiftBoxHistory> values sendHistoryList and recv_PesterHistoryList.
			case (RmiID)4085:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					bool isFirst;
					Nettention.Proud.Marshaler.Read(message, out isFirst);
					List<MelmeRen.CGiftBoxInfo> giftBoxInfoList;
					MelmeRen.CMyMarshaler.Read(message, out giftBoxInfoList);
					List<MelmeRen.CGiftBoxHistory> sendHistoryList;
					// The two history lists have the same type, so swapping their reads would
					// decode cleanly but hand sent history to the pester argument and the reverse.
					MelmeRen.CMyMarshaler.Read(message, out sendHistoryList);
					List<MelmeRen.CGiftBoxHistory> recv_PesterHistoryList;
					MelmeRen.CMyMarshaler.Read(message, out recv_PesterHistoryList);
					core.PostCheckReadMessage(message, RmiName_NotifyGiftBoxAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// isFirst prints as True or False; each of the three lists shows only its
						// type name.
						__text.Append(isFirst.ToString()).Append(",");
						__text.Append(giftBoxInfoList.ToString()).Append(",");
						__text.Append(sendHistoryList.ToString()).Append(",");
						__text.Append(recv_PesterHistoryList.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4085, RmiName_NotifyGiftBoxAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4085;
						__summary.rmiName = RmiName_NotifyGiftBoxAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The four values go to the handler in read order.
					bool __ret = NotifyGiftBoxAck.Invoke(remote, c, isFirst,giftBoxInfoList,sendHistoryList,recv_PesterHistoryList);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyGiftBoxAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4085;
						__summary.rmiName = RmiName_NotifyGiftBoxAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyInsertGift payload: a bool isFirst and one CGiftBoxInfo giftInfo.
			case (RmiID)4086:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					bool isFirst;
					Nettention.Proud.Marshaler.Read(message, out isFirst);
					MelmeRen.CGiftBoxInfo giftInfo;
					// The single gift is the same element type as the gift list in the 4085 case.
					MelmeRen.CMyMarshaler.Read(message, out giftInfo);
					core.PostCheckReadMessage(message, RmiName_NotifyInsertGift);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// isFirst false gives a trace starting "False," followed by the gift's
						// text.
						__text.Append(isFirst.ToString()).Append(",");
						__text.Append(giftInfo.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4086, RmiName_NotifyInsertGift, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4086;
						__summary.rmiName = RmiName_NotifyInsertGift;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the flag and the decoded gift.
					bool __ret = NotifyInsertGift.Invoke(remote, c, isFirst,giftInfo);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyInsertGift);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4086;
						__summary.rmiName = RmiName_NotifyInsertGift;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// GiftBoxRecvAck payload: a bool issuccess, an int packetIndex and a long gemCount.
			case (RmiID)4087:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					bool issuccess;
					Nettention.Proud.Marshaler.Read(message, out issuccess);
					int packetIndex;
					Nettention.Proud.Marshaler.Read(message, out packetIndex);
					long gemCount;
					// gemCount is a long, wider than packetIndex, and must be read as one.
					Nettention.Proud.Marshaler.Read(message, out gemCount);
					core.PostCheckReadMessage(message, RmiName_GiftBoxRecvAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// issuccess true, packetIndex 3 and gemCount 100 give "True,3,100,".
						__text.Append(issuccess.ToString()).Append(",");
						__text.Append(packetIndex.ToString()).Append(",");
						__text.Append(gemCount.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4087, RmiName_GiftBoxRecvAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4087;
						__summary.rmiName = RmiName_GiftBoxRecvAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The three values are passed on unchanged.
					bool __ret = GiftBoxRecvAck.Invoke(remote, c, issuccess,packetIndex,gemCount);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_GiftBoxRecvAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4087;
						__summary.rmiName = RmiName_GiftBoxRecvAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// GiftBoxSendAck payload: a bool issuccess, an int packetIndex and a CGiftBoxHistory
			// sendHistory.
			case (RmiID)4088:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					bool issuccess;
					Nettention.Proud.Marshaler.Read(message, out issuccess);
					int packetIndex;
					Nettention.Proud.Marshaler.Read(message, out packetIndex);
					MelmeRen.CGiftBoxHistory sendHistory;
					// The history entry is one CGiftBoxHistory, read after the two
					// library-marshalled fields.
					MelmeRen.CMyMarshaler.Read(message, out sendHistory);
					core.PostCheckReadMessage(message, RmiName_GiftBoxSendAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// The trace begins with the flag and index, e.g. "True,3," followed by the
						// history's text.
						__text.Append(issuccess.ToString()).Append(",");
						__text.Append(packetIndex.ToString()).Append(",");
						__text.Append(sendHistory.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4088, RmiName_GiftBoxSendAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4088;
						__summary.rmiName = RmiName_GiftBoxSendAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives all three values in read order.
					bool __ret = GiftBoxSendAck.Invoke(remote, c, issuccess,packetIndex,sendHistory);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_GiftBoxSendAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4088;
						__summary.rmiName = RmiName_GiftBoxSendAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// GiftBoxPesterAck has the same layout as the 4088 send reply: bool, int,
			// CGiftBoxHistory.
			case (RmiID)4089:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					bool issuccess;
					Nettention.Proud.Marshaler.Read(message, out issuccess);
					int packetIndex;
					Nettention.Proud.Marshaler.Read(message, out packetIndex);
					MelmeRen.CGiftBoxHistory recv_PesterHistory;
					// The history entry here is named recv_PesterHistory but has the same type as
					// the send reply's.
					MelmeRen.CMyMarshaler.Read(message, out recv_PesterHistory);
					core.PostCheckReadMessage(message, RmiName_GiftBoxPesterAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// The trace has the same shape as in the send reply.
						__text.Append(issuccess.ToString()).Append(",");
						__text.Append(packetIndex.ToString()).Append(",");
						__text.Append(recv_PesterHistory.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4089, RmiName_GiftBoxPesterAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4089;
						__summary.rmiName = RmiName_GiftBoxPesterAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The values go to the pester handler.
					bool __ret = GiftBoxPesterAck.Invoke(remote, c, issuccess,packetIndex,recv_PesterHistory);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_GiftBoxPesterAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4089;
						__summary.rmiName = RmiName_GiftBoxPesterAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyChangeExpireTimeAck payload: an int eventType and a DateTime eventExpireDate.
			case (RmiID)4090:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int eventType;
					Nettention.Proud.Marshaler.Read(message, out eventType);
					System.DateTime eventExpireDate;
					// The expiry date is read by CMyMarshaler, as with the other DateTime fields.
					MelmeRen.CMyMarshaler.Read(message, out eventExpireDate);
					core.PostCheckReadMessage(message, RmiName_NotifyChangeExpireTimeAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// eventType 2 starts the trace as "2," followed by the culture-formatted
						// date.
						__text.Append(eventType.ToString()).Append(",");
						__text.Append(eventExpireDate.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4090, RmiName_NotifyChangeExpireTimeAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4090;
						__summary.rmiName = RmiName_NotifyChangeExpireTimeAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the event type and the decoded date.
					bool __ret = NotifyChangeExpireTimeAck.Invoke(remote, c, eventType,eventExpireDate);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyChangeExpireTimeAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4090;
						__summary.rmiName = RmiName_NotifyChangeExpireTimeAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyWeeklyChallengeFriendState payload: a single
			// List<CNetWeeklyChallengeFriendState> _lst.
			case (RmiID)4091:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					List<MelmeRen.CNetWeeklyChallengeFriendState> _lst;
					// The list is decoded in one CMyMarshaler call.
					MelmeRen.CMyMarshaler.Read(message, out _lst);
					core.PostCheckReadMessage(message, RmiName_NotifyWeeklyChallengeFriendState);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// The trace shows the list's type name.
						__text.Append(_lst.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4091, RmiName_NotifyWeeklyChallengeFriendState, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4091;
						__summary.rmiName = RmiName_NotifyWeeklyChallengeFriendState;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the decoded list.
					bool __ret = NotifyWeeklyChallengeFriendState.Invoke(remote, c, _lst);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyWeeklyChallengeFriendState);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4091;
						__summary.rmiName = RmiName_NotifyWeeklyChallengeFriendState;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// CashShopEventInfoAck payload: a single List<CCashShopEventInfo> _lst.
			case (RmiID)4092:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					List<MelmeRen.CCashShopEventInfo> _lst;
					// One call reads the whole event list.
					MelmeRen.CMyMarshaler.Read(message, out _lst);
					core.PostCheckReadMessage(message, RmiName_CashShopEventInfoAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// Only the list's type name appears in the trace.
						__text.Append(_lst.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4092, RmiName_CashShopEventInfoAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4092;
						__summary.rmiName = RmiName_CashShopEventInfoAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The decoded list goes to the handler.
					bool __ret = CashShopEventInfoAck.Invoke(remote, c, _lst);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_CashShopEventInfoAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4092;
						__summary.rmiName = RmiName_CashShopEventInfoAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyFacebookInviteFriendResult payload: a bool success, a RewardType type, then
			// three ints RewardID, RewardAmount and invitedPerson.
			case (RmiID)4093:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					bool success;
					Nettention.Proud.Marshaler.Read(message, out success);
					MelmeRen.RewardType type;
					// type is a project type read by CMyMarshaler, sitting between two
					// library-marshalled fields.
					MelmeRen.CMyMarshaler.Read(message, out type);
					int RewardID;
					// The three trailing ints can only be told apart by their order.
					Nettention.Proud.Marshaler.Read(message, out RewardID);
					int RewardAmount;
					Nettention.Proud.Marshaler.Read(message, out RewardAmount);
					int invitedPerson;
					Nettention.Proud.Marshaler.Read(message, out invitedPerson);
					core.PostCheckReadMessage(message, RmiName_NotifyFacebookInviteFriendResult);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// success true, then the type's text, then RewardID 1, RewardAmount 50 and
						// invitedPerson 3 give "True,<type text>,1,50,3,".
						__text.Append(success.ToString()).Append(",");
						__text.Append(type.ToString()).Append(",");
						__text.Append(RewardID.ToString()).Append(",");
						__text.Append(RewardAmount.ToString()).Append(",");
						__text.Append(invitedPerson.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4093, RmiName_NotifyFacebookInviteFriendResult, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4093;
						__summary.rmiName = RmiName_NotifyFacebookInviteFriendResult;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The five values go to the handler in read order.
					bool __ret = NotifyFacebookInviteFriendResult.Invoke(remote, c, success,type,RewardID,RewardAmount,invitedPerson);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyFacebookInviteFriendResult);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4093;
						__summary.rmiName = RmiName_NotifyFacebookInviteFriendResult;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// RequestJackpotKingTopRankingAck payload: a single CJackpotKingTopRankInfo
			// topRankInfo.
			case (RmiID)4094:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					MelmeRen.CJackpotKingTopRankInfo topRankInfo;
					// The top-rank info is decoded by CMyMarshaler.
					MelmeRen.CMyMarshaler.Read(message, out topRankInfo);
					core.PostCheckReadMessage(message, RmiName_RequestJackpotKingTopRankingAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// The trace is the object's ToString text followed by a comma.
						__text.Append(topRankInfo.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4094, RmiName_RequestJackpotKingTopRankingAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4094;
						__summary.rmiName = RmiName_RequestJackpotKingTopRankingAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the decoded info.
					bool __ret = RequestJackpotKingTopRankingAck.Invoke(remote, c, topRankInfo);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_RequestJackpotKingTopRankingAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4094;
						__summary.rmiName = RmiName_RequestJackpotKingTopRankingAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// RequestJackpotKingSeasonInfoAck payload: DateTime startTime, DateTime endTime, a
			// CJackpotKingTopRankInfo, a CJackpotKingSeasonHistory, then shorts MissionId and
			// MissionPoint.
			case (RmiID)4095:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					System.DateTime startTime;
					MelmeRen.CMyMarshaler.Read(message, out startTime);
					System.DateTime endTime;
					// The two DateTime values are the same type, so only their order separates
					// start from end.
					MelmeRen.CMyMarshaler.Read(message, out endTime);
					MelmeRen.CJackpotKingTopRankInfo topRank;
					MelmeRen.CMyMarshaler.Read(message, out topRank);
					MelmeRen.CJackpotKingSeasonHistory seasonHistory;
					MelmeRen.CMyMarshaler.Read(message, out seasonHistory);
					short MissionId;
					// MissionId and MissionPoint are shorts, so each must be read as a short to
					// keep the other aligned.
					Nettention.Proud.Marshaler.Read(message, out MissionId);
					short MissionPoint;
					Nettention.Proud.Marshaler.Read(message, out MissionPoint);
					core.PostCheckReadMessage(message, RmiName_RequestJackpotKingSeasonInfoAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// Both times are culture-formatted, and MissionId 1 with MissionPoint 20
						// ends the trace with "1,20,".
						__text.Append(startTime.ToString()).Append(",");
						__text.Append(endTime.ToString()).Append(",");
						__text.Append(topRank.ToString()).Append(",");
						__text.Append(seasonHistory.ToString()).Append(",");
						__text.Append(MissionId.ToString()).Append(",");
						__text.Append(MissionPoint.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4095, RmiName_RequestJackpotKingSeasonInfoAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4095;
						__summary.rmiName = RmiName_RequestJackpotKingSeasonInfoAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The six values go to the handler in read order.
					bool __ret = RequestJackpotKingSeasonInfoAck.Invoke(remote, c, startTime,endTime,topRank,seasonHistory,MissionId,MissionPoint);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_RequestJackpotKingSeasonInfoAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4095;
						__summary.rmiName = RmiName_RequestJackpotKingSeasonInfoAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// JoinJackpotKingGameAck payload: ints EID_entity and EID_ticket, a
			// Dictionary<byte,int> High_Low and a DateTime gameExpireTime.
			case (RmiID)4096:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int EID_entity;
					Nettention.Proud.Marshaler.Read(message, out EID_entity);
					int EID_ticket;
					// The two leading ints are the same type and adjacent, so their order is the
					// only thing that separates them.
					Nettention.Proud.Marshaler.Read(message, out EID_ticket);
					Dictionary<byte,int> High_Low;
					// High_Low is decoded by CMyMarshaler, using the same dictionary type as chips
					// and gacha in the 4004 case.
					MelmeRen.CMyMarshaler.Read(message, out High_Low);
					System.DateTime gameExpireTime;
					MelmeRen.CMyMarshaler.Read(message, out gameExpireTime);
					core.PostCheckReadMessage(message, RmiName_JoinJackpotKingGameAck);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// EID_entity 7 and EID_ticket 8 start the trace as "7,8," followed by the
						// dictionary type name and the date.
						__text.Append(EID_entity.ToString()).Append(",");
						__text.Append(EID_ticket.ToString()).Append(",");
						__text.Append(High_Low.ToString()).Append(",");
						__text.Append(gameExpireTime.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4096, RmiName_JoinJackpotKingGameAck, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4096;
						__summary.rmiName = RmiName_JoinJackpotKingGameAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The four values reach the handler in read order.
					bool __ret = JoinJackpotKingGameAck.Invoke(remote, c, EID_entity,EID_ticket,High_Low,gameExpireTime);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_JoinJackpotKingGameAck);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4096;
						__summary.rmiName = RmiName_JoinJackpotKingGameAck;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyNextPlayJackpotKingGame payload: an int EID_entity and bytes nextIndex and
			// nextHL.
			case (RmiID)4097:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int EID_entity;
					Nettention.Proud.Marshaler.Read(message, out EID_entity);
					byte nextIndex;
					// The two bytes are adjacent, so their order decides which is the index.
					Nettention.Proud.Marshaler.Read(message, out nextIndex);
					byte nextHL;
					Nettention.Proud.Marshaler.Read(message, out nextHL);
					core.PostCheckReadMessage(message, RmiName_NotifyNextPlayJackpotKingGame);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// EID_entity 7, nextIndex 2 and nextHL 1 give "7,2,1,".
						__text.Append(EID_entity.ToString()).Append(",");
						__text.Append(nextIndex.ToString()).Append(",");
						__text.Append(nextHL.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4097, RmiName_NotifyNextPlayJackpotKingGame, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4097;
						__summary.rmiName = RmiName_NotifyNextPlayJackpotKingGame;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives the three values as read.
					bool __ret = NotifyNextPlayJackpotKingGame.Invoke(remote, c, EID_entity,nextIndex,nextHL);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyNextPlayJackpotKingGame);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4097;
						__summary.rmiName = RmiName_NotifyNextPlayJackpotKingGame;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyEndJackpotKingGame payload: an int EID_entity, a short totalPoint and an int
			// totalWinCoin.
			case (RmiID)4098:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					int EID_entity;
					Nettention.Proud.Marshaler.Read(message, out EID_entity);
					short totalPoint;
					// totalPoint is a short between two ints; its width keeps totalWinCoin
					// aligned.
					Nettention.Proud.Marshaler.Read(message, out totalPoint);
					int totalWinCoin;
					Nettention.Proud.Marshaler.Read(message, out totalWinCoin);
					core.PostCheckReadMessage(message, RmiName_NotifyEndJackpotKingGame);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// EID_entity 7, totalPoint 30 and totalWinCoin 500 give "7,30,500,".
						__text.Append(EID_entity.ToString()).Append(",");
						__text.Append(totalPoint.ToString()).Append(",");
						__text.Append(totalWinCoin.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4098, RmiName_NotifyEndJackpotKingGame, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4098;
						__summary.rmiName = RmiName_NotifyEndJackpotKingGame;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The values go to the end-of-game handler unchanged.
					bool __ret = NotifyEndJackpotKingGame.Invoke(remote, c, EID_entity,totalPoint,totalWinCoin);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyEndJackpotKingGame);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4098;
						__summary.rmiName = RmiName_NotifyEndJackpotKingGame;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyJackpotKingEntityRecord payload: two shorts PODIUM_ID and SEASON_ID.
			case (RmiID)4099:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					short PODIUM_ID;
					// Both fields are shorts, so only their order separates the podium from the
					// season.
					Nettention.Proud.Marshaler.Read(message, out PODIUM_ID);
					short SEASON_ID;
					Nettention.Proud.Marshaler.Read(message, out SEASON_ID);
					core.PostCheckReadMessage(message, RmiName_NotifyJackpotKingEntityRecord);
					if(enableNotifyCallFromStub)
					{
						StringBuilder __text = new StringBuilder();
						// PODIUM_ID 1 and SEASON_ID 4 give "1,4,".
						__text.Append(PODIUM_ID.ToString()).Append(",");
						__text.Append(SEASON_ID.ToString()).Append(",");
						NotifyCallFromStub((RmiID)4099, RmiName_NotifyJackpotKingEntityRecord, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4099;
						__summary.rmiName = RmiName_NotifyJackpotKingEntityRecord;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The two shorts are passed on in read order.
					bool __ret = NotifyJackpotKingEntityRecord.Invoke(remote, c, PODIUM_ID,SEASON_ID);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyJackpotKingEntityRecord);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4099;
						__summary.rmiName = RmiName_NotifyJackpotKingEntityRecord;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyStartJackpotKingSeason has no payload.
			case (RmiID)4100:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					// The check runs with only the RMI ID consumed.
					core.PostCheckReadMessage(message, RmiName_NotifyStartJackpotKingSeason);
					if(enableNotifyCallFromStub)
					{
						// The trace text is empty.
						StringBuilder __text = new StringBuilder();
						NotifyCallFromStub((RmiID)4100, RmiName_NotifyStartJackpotKingSeason, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4100;
						__summary.rmiName = RmiName_NotifyStartJackpotKingSeason;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler receives only the sender and context.
					bool __ret = NotifyStartJackpotKingSeason.Invoke(remote, c);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyStartJackpotKingSeason);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4100;
						__summary.rmiName = RmiName_NotifyStartJackpotKingSeason;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// NotifyEndJackpotKingSeason has no payload, mirroring the 4100 season-start notice.
			case (RmiID)4101:
				{
					Nettention.Proud.RmiContext c = new Nettention.Proud.RmiContext();
					c.sentFrom = pa.RemoteHostID;
					c.relayed = pa.IsRelayed;
					c.hostTag = hostTag;
					c.encryptMode = pa.EncryptMode;
					c.compressMode = pa.CompressMode;
					// No fields are read before the check.
					core.PostCheckReadMessage(message, RmiName_NotifyEndJackpotKingSeason);
					if(enableNotifyCallFromStub)
					{
						// An empty builder gives an empty trace.
						StringBuilder __text = new StringBuilder();
						NotifyCallFromStub((RmiID)4101, RmiName_NotifyEndJackpotKingSeason, __text.ToString());
					}
					if(enableStubProfiling)
					{
						BeforeRmiSummary __summary = new BeforeRmiSummary();
						__summary.rmiID = (RmiID)4101;
						__summary.rmiName = RmiName_NotifyEndJackpotKingSeason;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						BeforeRmiInvocation.Invoke(__summary);
					}
					long __elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
					// The handler gets the sender and context only.
					bool __ret = NotifyEndJackpotKingSeason.Invoke(remote, c);
					if( !__ret )
						core.ShowNotImplementedRmiWarning(RmiName_NotifyEndJackpotKingSeason);
					if(enableStubProfiling)
					{
						AfterRmiSummary __summary = new AfterRmiSummary();
						__summary.rmiID = (RmiID)4101;
						__summary.rmiName = RmiName_NotifyEndJackpotKingSeason;
						__summary.hostID = remote;
						__summary.hostTag = hostTag;
						__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
						AfterRmiInvocation.Invoke(__summary);
					}
					break;
				}
			// Any ID outside 4001 to 4101 lands here, after its bytes have already been read from
			// the message.
			default:
				// Rewinding to the saved offset undoes the ID read, so the caller gets the message
				// back at its starting position.
				message.ReadOffset = __originalReadOffset;
				// This is the second way the method returns false, for an ID that was read but is
				// not one of this stub's calls.
				return false;
			}
			// Reached only through a case's break, so every matched ID returns true whatever its
			// handler returned.
			return true;
		}
	}
} // namespace BowlingKingGS2C
