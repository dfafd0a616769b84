/*
 * Records a bowling game as frames of rounds. During each round it gathers ball and pin transform
 * samples, and when the round stops it packs them into zipped, Base64-encoded binary strings. When
 * the game stops, the frames that qualify are sent in JSON batches. Calls must come in order:
 * PlayGame, then PlayFrame for each frame, then for each round PlayRound, any number of
 * SendBallPath/SendPinPath samples, and StopRound, and finally StopGame. Each Play call appends to
 * the list the later calls write into, and the sample buffers are shared across rounds and cleared
 * at every PlayRound.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using MiniJSON;
using UnityEngine;

public class BowlingPlayRecorder
{
	// PlayerPrefs key
	private const string playerpref_recordtime	= "recordtime";
	
	// Json Key
	private const string json_frames	= "frames";
	private const string json_presetid	= "presetid";
	private const string json_rounds	= "rounds";
	private const string json_ballpath	= "ballpath";
	private const string json_pinpath	= "pinpath";
	private const string json_pinfallcount	= "pinfallcount";
	private const string json_isgutter	= "isgutter";
	private const string json_pinstate	= "pinstate";
	private const string json_isuseitem	= "isuseitem";
	private const string json_roundtime	= "roundtime";
	private const string json_ballid	= "ballid";

	/// <summary>
	/// Created by PlayGame, so PlayFrame and StopGame need PlayGame to have run first.
	/// </summary>
	private List< FrameData > m_frameDatas;
	private FrameData m_currentFrameData;
	/// <summary>
	/// Appended by PlayRound to the current frame's list and filled in later by StopRound or
	/// TimeOut, so both act on the latest round.
	/// </summary>
	private RoundData m_currentRoundData;

	/// <summary>
	/// Sample buffers for the round in progress; PlayRound clears them and StopRound turns them
	/// into the round's ballPath and pinPath strings.
	/// </summary>
	private List<BallPathData> m_currentBallPath = new List<BallPathData>();
	private List<PinPathData> m_currentPinPath = new List<PinPathData>();
	
	/// <summary>
	/// True only between PlayRound and StopRound, which limits TimeOut to a round that is still
	/// running.
	/// </summary>
	private bool m_isPlayRound = false;

	/// <summary>
	/// Set by NoSaveData and cleared by PlayGame; while set, Save returns before doing anything.
	/// </summary>
	private bool m_isNoSaveData = false;

	#region Instance

	private static BowlingPlayRecorder s_instance;
	/// <summary>
	/// Created lazily with new on first access, so all callers share one recorder for the whole
	/// process.
	/// </summary>
	public static BowlingPlayRecorder Instance
	{
		get
		{
			if( s_instance == null )
			{
				s_instance = new BowlingPlayRecorder();
			}
			return s_instance;
		}
	}

	#endregion

	#region Data Structure

	public class FrameData
	{
		public int hurdleid;
		public List<RoundData> listRoundData;

		/// <summary>
		/// A frame qualifies only if it has at least one round and every round was finished by
		/// StopRound, did not time out, and has a nonzero time. MakeRoundTime returns exactly 0
		/// only when no ball samples were recorded, so the last check drops rounds that have no
		/// ball path.
		/// </summary>
		public bool IsComplete
		{
			get
			{
				if( listRoundData.Count == 0 )
				{
					return false;
				}

				foreach( RoundData roundData in listRoundData )
				{
					if( roundData.isComplete == false )
					{
						return false;
					}

					if( roundData.isTimeOut == true )
					{
						return false;
					}

					if( roundData.roundTime == 0f )
					{
						return false;
					}
				}

				return true;
			}
		}

		/// <summary>
		/// True when any round's time is above the configured limit, and MakeJson skips such
		/// frames; a frame with no rounds gives false.
		/// </summary>
		public bool IsLongTime
		{
			get
			{
				foreach( RoundData roundData in listRoundData )
				{
					if( roundData.roundTime > ShardConfigInfo.Instance.RoundLimitPeriod )
					{
						return true;
					}
				}

				return false;
			}
		}
	}

	/// <summary>
	/// ballPath and pinPath hold Base64 text of the zipped buffers built by BallPathDataSerialize
	/// and PinPathDataSerialize.
	/// </summary>
	public class RoundData
	{
		public string ballPath;
		public string pinPath;
		public int pinFallCount;
		public List<bool> pinState;
		public bool isGutter;
		public bool isUseItem;
		public float roundTime;
		public bool isTimeOut;
		public bool isComplete;
		public int ballId;
	}

	/// <summary>
	/// One ball sample; index is filled only by classic deserialization, which reads it in place of
	/// time.
	/// </summary>
	public class BallPathData
	{
		public int index;
		public float time;
		public float posx;
		public float posy;
		public float posz;
		public float rotx; 
		public float roty;
		public float rotz;
	}

	/// <summary>
	/// One sample of all pins at once, with arrays indexed by pin and sized 10 to match the
	/// serializer's fixed loop.
	/// </summary>
	public class PinPathData
	{
		public int index;
		public float time;
		public float[] posx;
		public float[] posy;
		public float[] posz;
		public float[] rotx; 
		public float[] roty;
		public float[] rotz;
	}

	#endregion

	#region Public Methods
	/// <summary>
	/// Starts a fresh frame list, dropping any earlier game's frames, and turns saving back on.
	/// </summary>
	public void PlayGame()
	{
		m_isNoSaveData = false;
		m_frameDatas = new List<FrameData>();
	}

	public void StopGame()
	{
		Save();
	}

	/// <summary>
	/// Acts only for the local account's pid and only while a round is running; the flag later
	/// makes IsComplete reject the whole frame.
	/// </summary>
	public void TimeOut(int pid)
	{
		if (m_isPlayRound && pid == AccountManager.Instance.PID)
		{
			m_currentRoundData.isTimeOut = true;	
		}
	}

	public void PlayFrame( int hurdleid )
	{
		m_currentFrameData = new FrameData();
		m_currentFrameData.listRoundData = new List<RoundData>();
		m_currentFrameData.hurdleid = hurdleid;
		m_frameDatas.Add( m_currentFrameData );
	}

	public void PlayRound()
	{
		m_isPlayRound = true;
		m_currentRoundData = new RoundData();
		m_currentFrameData.listRoundData.Add( m_currentRoundData );
		m_currentBallPath.Clear();
		m_currentPinPath.Clear();
	}

	/// <summary>
	/// The paths and round time are built here from the sample buffers, so this must run before the
	/// next PlayRound clears them; pinStates is copied into a new list so later changes to the
	/// array do not reach the record.
	/// </summary>
	public void StopRound( int pinFallCount, bool[] pinStates, bool isGuttrer, bool isUseItem, int ballId )
	{
		m_currentRoundData.ballPath = MakeBallPath();
		m_currentRoundData.pinPath = MakePinPath();
		m_currentRoundData.pinFallCount = pinFallCount;
		m_currentRoundData.pinState = new List<bool>( System.Linq.Enumerable.ToList( pinStates ) );
		m_currentRoundData.isGutter = isGuttrer;
		m_currentRoundData.roundTime = MakeRoundTime();
		m_currentRoundData.isUseItem = isUseItem;
		m_currentRoundData.isComplete = true;
		m_currentRoundData.ballId = ballId;

		m_isPlayRound = false;
	}

	/// <summary>
	/// Stores world position and Euler angles in degrees, which is the form the serializer
	/// quantizes.
	/// </summary>
	public void SendBallPath( float time, Transform t )
	{
		BallPathData ballPath = new BallPathData();
		ballPath.time	= time;
		ballPath.posx	= t.position.x;
		ballPath.posy	= t.position.y;
		ballPath.posz	= t.position.z;

		Vector3 angle	= t.rotation.eulerAngles;	

		ballPath.rotx	= angle.x;
		ballPath.roty	= angle.y;
		ballPath.rotz	= angle.z;
		m_currentBallPath.Add( ballPath );
	}

	/// <summary>
	/// Arrays are always allocated at 10 entries; pins past the given count keep 0, because
	/// PinPathDataSerialize writes all 10.
	/// </summary>
	public void SendPinPath( float time, List< Transform > transforms )
	{
		PinPathData pinPath = new PinPathData();

		pinPath.time	= time;		
		int count = transforms.Count;

		pinPath.posx	= new float[ 10 ];
		pinPath.posy	= new float[ 10 ];
		pinPath.posz	= new float[ 10 ];

		pinPath.rotx	= new float[ 10 ];
		pinPath.roty	= new float[ 10 ];
		pinPath.rotz	= new float[ 10 ];

		for( int i = 0 ; i < count ; ++i )
		{
			pinPath.posx[ i ] = transforms[ i ].position.x;
			pinPath.posy[ i ] = transforms[ i ].position.y;
			pinPath.posz[ i ] = transforms[ i ].position.z;

			Vector3 angle = transforms[ i ].rotation.eulerAngles;

			pinPath.rotx[ i ] = angle.x;
			pinPath.roty[ i ] = angle.y;
			pinPath.rotz[ i ] = angle.z;
		}
		m_currentPinPath.Add( pinPath ); 
	}

	public void NoSaveData()
	{
		m_isNoSaveData = true;
	}

	#endregion
	#region Private Methods

	/// <summary>
	/// Example: if the last stored time is 1000 and SendFrameDelayTime is 300, a call at 1200
	/// returns without sending and a call at 1300 sends. PlayerPrefs.GetInt gives 0 when the key is
	/// missing, so the first save is compared against 0.
	/// </summary>
	private void Save()
	{
		if( m_isNoSaveData )
		{
			return;
		}

		int lastRecordTime		= PlayerPrefs.GetInt( playerpref_recordtime );
		int currentRecordTime	= Utility.CurrentUtcTime();
		if( currentRecordTime < lastRecordTime + AccountManager.Instance.SendFrameDelayTime )
		{
			return;
		}

		// Each batch string is passed separately, in frame order.
		string[] jsonDatas = MakeJson();

		foreach( string jsonData in jsonDatas )
		{
			SelroTo.Instance.SendFrameInfo_Test( jsonData );
		}
		
		PlayerPrefs.SetInt( playerpref_recordtime, currentRecordTime );
	}

	private string GetFileName()
	{
		// The name uses a 12-hour clock with an AM/PM marker, taken from local time.
		return string.Format("framedata-{0:yyyy-MM-dd_hh-mm-ss-tt}.json", System.DateTime.Now);
	}

	private string GetFilePath()
	{
		string fileName = GetFileName();
		return Path.Combine( Application.temporaryCachePath, fileName );
	}

	/// <summary>
	/// Frames that pass the completeness, time-limit and hurdle checks are grouped into JSON
	/// documents of the form {frames:[{presetid, rounds:[...]}]}, at most 5 frames each. Example:
	/// 12 qualifying frames give 3 strings holding 5, 5 and 2 frames.
	/// </summary>
	private string[] MakeJson()
	{
		List< string >				listJsonSave = new List<string>(); 
		Dictionary< string, object > rootFrame = new Dictionary<string, object>();
		List< object >				listFrame = new List< object >();

		// Counts every frame, skipped ones included, so comparing it with m_frameDatas.Count tells
		// when the loop has reached the last frame.
		int frameCount = 0;
		foreach( FrameData frameData in m_frameDatas )
		{
			++frameCount;

			if( frameData.IsComplete == false )
			{
				continue;
			}

			if( frameData.IsLongTime == true )
			{
				continue;
			}

			if( HurdleInfoManager.Instance.IsSavePath( frameData.hurdleid ) == false )
			{
				continue;
			}

			Dictionary< string, object >	presetId = new Dictionary<string, object>();
			presetId.Add( json_presetid, frameData.hurdleid );

			List< object >					listRound = new List<object>();
			foreach( RoundData roundData in frameData.listRoundData )
			{
				Dictionary< string, object > round = new Dictionary<string, object>();
				round.Add( json_ballpath, roundData.ballPath );
				round.Add( json_pinpath, roundData.pinPath );
				round.Add( json_pinfallcount, roundData.pinFallCount );
				round.Add( json_isgutter, roundData.isGutter );
				round.Add( json_isuseitem, roundData.isUseItem );
				round.Add( json_roundtime, roundData.roundTime );
				round.Add( json_ballid, roundData.ballId );

				List< object >					listpinState = new List<object>();
				foreach( bool state in roundData.pinState )
				{
					listpinState.Add( state );
				}
				round.Add( json_pinstate, listpinState );
				
				listRound.Add( round );
			}
			presetId.Add( json_rounds, listRound );

			listFrame.Add( presetId );

			// A batch is flushed when it holds 5 frames or when the current frame is the last in
			// the list; Json.Serialize returns the text at once, so clearing and reusing both
			// containers afterward is safe.
			if( listFrame.Count >= 5 || m_frameDatas.Count <= frameCount )
			{
				
				rootFrame.Add( json_frames, listFrame );
				listJsonSave.Add( Json.Serialize( rootFrame ) );

				rootFrame.Clear();
				listFrame.Clear();
			}
		}

		// Covers a leftover batch when the last frame was skipped by a continue. Example: with 7
		// frames where only the 7th fails, frames 1–5 are flushed in the loop and frame 6 is
		// emitted here.
		if( listFrame.Count > 0 )
		{
			rootFrame.Add( json_frames, listFrame );
			listJsonSave.Add( Json.Serialize( rootFrame ) );
		}
		return listJsonSave.ToArray();
	}

	/// <summary>
	/// Base64 lets the binary zip bytes sit in a JSON string field.
	/// </summary>
	private string MakeBallPath()
	{
		byte[] zip = BallPathDataSerialize( m_currentBallPath );
		string result = System.Convert.ToBase64String(zip);
		return result;
	}

	private string MakePinPath()
	{
		byte[] zip = PinPathDataSerialize( m_currentPinPath );
		string result = System.Convert.ToBase64String(zip);
		return result;
	}

	/// <summary>
	/// The time is the span from the first to the last ball sample plus a fixed 2.2. Example:
	/// samples at 1.0 and 4.5 give 3.5 + 2.2 = 5.7.
	/// </summary>
	float MakeRoundTime()
	{
		if( m_currentBallPath.Count == 0 )
		{
			return 0f;
		}

		float roundTime = m_currentBallPath[ m_currentBallPath.Count - 1 ].time - m_currentBallPath[ 0 ].time;

		return roundTime + 2.2f;
	}

	/// <summary>
	/// The layout is an Int32 sample count, then per sample the time and position through
	/// FloatToShort and the rotation through FloatToShotNoPoint. BallPathDataDeserialize reads
	/// these back in the same order as Int16 values, and the whole buffer is then zipped.
	/// </summary>
	public static byte[] BallPathDataSerialize( List< BallPathData > path )
	{
		MemoryStream	stream		= new MemoryStream();
		BinaryWriter	binWrite	= new BinaryWriter( stream );

		binWrite.Write( path.Count );

		foreach( BallPathData pathData in path )
		{
			binWrite.Write( Utility.FloatToShort( pathData.time ) );
			binWrite.Write( Utility.FloatToShort( pathData.posx ) );
			binWrite.Write( Utility.FloatToShort( pathData.posy ) );
			binWrite.Write( Utility.FloatToShort( pathData.posz ) );
			binWrite.Write( Utility.FloatToShotNoPoint( pathData.rotx ) );
			binWrite.Write( Utility.FloatToShotNoPoint( pathData.roty ) );
			binWrite.Write( Utility.FloatToShotNoPoint( pathData.rotz ) );
		}
		
		return CompressZip( stream.ToArray() );
	}

	// data로 들어오는건 압축된 스트림.
	public static List< BallPathData > BallPathDataDeserialize( bool isClassic, byte[] data )
	{
		byte[] compressStream = DecompressZip( data );

		MemoryStream	stream	= new MemoryStream( compressStream );
		BinaryReader	binRead	= new BinaryReader( stream );

		int count = binRead.ReadInt32();
		List< BallPathData > list = new List< BallPathData >();

		for( int i = 0 ; i < count ; ++i )
		{
			BallPathData path = new BallPathData();
			if( isClassic == true )
			{
				path.index = binRead.ReadInt16();
			}
			else
			{
				path.time = Utility.ShortToFloat( binRead.ReadInt16() );
			}

			path.posx = Utility.ShortToFloat( binRead.ReadInt16() );
			path.posy = Utility.ShortToFloat( binRead.ReadInt16() );
			path.posz = Utility.ShortToFloat( binRead.ReadInt16() );
			path.rotx = Utility.ShortToFloatNoPoint( binRead.ReadInt16() );
			path.roty = Utility.ShortToFloatNoPoint( binRead.ReadInt16() );
			path.rotz = Utility.ShortToFloatNoPoint( binRead.ReadInt16() );

			list.Add( path );
		}
		return list;
	}

	/// <summary>
	/// The layout is an Int32 count, then per sample a time followed by 10 pins of three positions
	/// and three rotations. Every array must hold at least 10 entries. Here rotations go through
	/// Convert.ToInt16, which rounds to the nearest integer and throws OverflowException outside
	/// the Int16 range.
	/// </summary>
	public static byte[] PinPathDataSerialize( List< PinPathData > path )
	{
		MemoryStream	stream		= new MemoryStream();
		BinaryWriter	binWrite	= new BinaryWriter( stream );

		binWrite.Write( path.Count );

		foreach( PinPathData pathData in path )
		{
			binWrite.Write( Utility.FloatToShort( pathData.time ) );
			for( int i = 0 ; i < 10 ; ++i )
			{
				binWrite.Write( Utility.FloatToShort( pathData.posx[ i ] ) );
				binWrite.Write( Utility.FloatToShort( pathData.posy[ i ] ) );
				binWrite.Write( Utility.FloatToShort( pathData.posz[ i ] ) );
				binWrite.Write( System.Convert.ToInt16( pathData.rotx[ i ] ) );
				binWrite.Write( System.Convert.ToInt16( pathData.roty[ i ] ) );
				binWrite.Write( System.Convert.ToInt16( pathData.rotz[ i ] ) );
			}
		}
		
		return CompressZip( stream.ToArray() );
	}

	// data로 들어오는건 압축된 스트림.
	public static List< PinPathData > PinPathDataDeserialize( bool isClassic, byte[] data )
	{
		byte[] compressStream = DecompressZip( data );

		MemoryStream	stream	= new MemoryStream( compressStream );
		BinaryReader	binRead	= new BinaryReader( stream );

		int count = binRead.ReadInt32();
		List< PinPathData > list = new List< PinPathData >();

		for( int i = 0 ; i < count ; ++i )
		{
			PinPathData path = new PinPathData();
			path.posx = new float[ 10 ];
			path.posy = new float[ 10 ];
			path.posz = new float[ 10 ];
			path.rotx = new float[ 10 ];
			path.roty = new float[ 10 ];
			path.rotz = new float[ 10 ];
			if( isClassic == true )
			{
				path.index = binRead.ReadInt16();
			}
			else
			{
				path.time = Utility.ShortToFloat( binRead.ReadInt16() );
			}

			for( int j = 0 ; j < 10 ; ++j )
			{
				path.posx[ j ] = Utility.ShortToFloat( binRead.ReadInt16() );
				path.posy[ j ] = Utility.ShortToFloat( binRead.ReadInt16() );
				path.posz[ j ] = Utility.ShortToFloat( binRead.ReadInt16() );
				path.rotx[ j ] = Utility.ShortToFloatNoPoint( binRead.ReadInt16() );
				path.roty[ j ] = Utility.ShortToFloatNoPoint( binRead.ReadInt16() );
				path.rotz[ j ] = Utility.ShortToFloatNoPoint( binRead.ReadInt16() );
			}

			list.Add( path );
		}
		return list;
	}

	/// <summary>
	/// Puts the bytes in a single zip entry named "data". Disposing the ZipOutputStream finishes
	/// the archive, so ToArray must come after the using block, and MemoryStream.ToArray still
	/// works once the stream is closed. Setting DefaultCodePage changes a library-wide static.
	/// </summary>
	public static byte[] CompressZip(byte[] data)
	{
		ZipConstants.DefaultCodePage = System.Text.Encoding.UTF8.CodePage;
		
		MemoryStream compressStream = new MemoryStream();
		using( ZipOutputStream zipStream = new ZipOutputStream(compressStream) )
		{
			ZipEntry zipEntry = new ZipEntry("data");
			zipStream.PutNextEntry(zipEntry);		
			zipStream.Write(data, 0, data.Length);
		}

		byte[] rtnData = compressStream.ToArray();


		return rtnData;
	}

	/// <summary>
	/// Reads only the first entry, in 2048-byte chunks, until Read returns 0; if the archive has no
	/// entry, the result is an empty array.
	/// </summary>
	public static byte[] DecompressZip(byte[] data)
	{
		ZipConstants.DefaultCodePage = System.Text.Encoding.UTF8.CodePage;
		
		MemoryStream compressStream = new MemoryStream(data);
		MemoryStream decompressStream = new MemoryStream();
		BinaryWriter writer = new BinaryWriter(decompressStream);
		using( ZipInputStream zipStream = new ZipInputStream(compressStream) )
		{
			ZipEntry ze = zipStream.GetNextEntry();

			if( ze != null)
			{
				int size = 2048;
				byte[] zipbuffer = new byte[2048];

				while (true)
				{
					size = zipStream.Read(zipbuffer, 0, zipbuffer.Length );
					if( size > 0)
					{
						writer.Write(zipbuffer, 0, size);
					}
					else
					{
						break;
					}
				}				
			}
		}

		byte[] rtnData = decompressStream.ToArray();

		return rtnData;
	}

	#endregion
}
