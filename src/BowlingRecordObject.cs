/*
 * Records one throw at a time by starting and stopping RecordObject on the ball and on each pin.
 * Each throw is kept as lists of Base64 strings of the serialized RecordInfos. Saved throws
 * convert to and from JSON under the keys turn, ball and pins using MiniJSON, and PlayNext replays
 * them in order. StartRecord must come before StopRecord, which appends the throw. SetSaveData
 * replaces all saved throws and rewinds playback.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using MiniJSON;

public class BowlingRecordObject : MonoBehaviour
{
	public RecordObject recordObjectBall;
	public RecordObject[] recordObjectPins;

	public const string json_turn = "turn";
	public const string json_ball = "ball";
	public const string json_pins = "pins";

	/// <summary>
	/// Index of the next saved throw PlayNext will replay; Clear resets it.
	/// </summary>
	private int m_nextPlayIndex;
	/// <summary>
	/// One entry per recorded throw, in the order of StopRecord calls or of the loaded JSON.
	/// </summary>
	private List<RecordData> m_listSaveDatas = new List<RecordData>();

	public void Clear()
	{
		m_listSaveDatas.Clear();
		m_nextPlayIndex = 0;
	}
	
	public void StartRecord()
	{
		recordObjectBall.StartRecord();

		foreach (RecordObject recordObject in recordObjectPins)
		{
			recordObject.StartRecord();
		}
	}
	
	public void StopRecord()
	{
		recordObjectBall.StopRecord();

		foreach (RecordObject recordObject in recordObjectPins)
		{
			recordObject.StopRecord();
		}

		// The throw is saved only after every recorder has stopped.
		SaveRecord();
	}

	public string GetJsonRecordData()
	{
		// Output shape: {"turn":[{"ball":[...],"pins":[[...],...]},...]}, with one inner pins list
		// per pin object.
		Dictionary<string, object> jsonDictionary = new Dictionary<string, object>();
		List<Dictionary<string, object>> turnWriteList = new List<Dictionary<string, object>>();

		foreach(RecordData record in m_listSaveDatas)
		{
			Dictionary<string, object> writeData = new Dictionary<string, object>();
			writeData.Add(json_ball, record.ballData);
			writeData.Add(json_pins, record.pinDatas);
			turnWriteList.Add(writeData);
		}

		jsonDictionary.Add(json_turn, turnWriteList);

		return Json.Serialize(jsonDictionary);
	}

	class RecordData
	{
		/// <summary>
		/// Base64 strings, one per RecordInfo of the ball.
		/// </summary>
		public List<string> ballData;

		/// <summary>
		/// One list per pin, in the order of recordObjectPins.
		/// </summary>
		public List<List<string>> pinDatas;
	}

	public void SetSaveData(string jsonData)
	{
		// Clearing first discards earlier throws and the playback position, even when the input is
		// null or empty.
		Clear();

		if(string.IsNullOrEmpty(jsonData))
			return;
	
		// MiniJSON gives JSON arrays as List<object> and objects as Dictionary<string, object>,
		// hence these casts. Malformed input or a missing key throws here.
		var readDict = (Dictionary<string, object>)Json.Deserialize(jsonData);
		List<object> turnReadList = (List<object>)readDict[json_turn];
		
		foreach (object record in turnReadList)
		{
			RecordData recordData = new RecordData();
			Dictionary<string, object> turnReadData = (Dictionary<string, object>)record;
			List<object> ballReadData = (List<object>)turnReadData[json_ball];
			recordData.ballData = new List<string>();
			foreach(object ball in ballReadData)
			{
				recordData.ballData.Add((string)ball);
			}
			List<object> pinsReadData = (List<object>)turnReadData[json_pins];
			recordData.pinDatas = new List<List<string>>();
			// The foreach casts each element of the pins array to List<object>.
			foreach(List<object> pinsData in pinsReadData)
			{
				List<string> pinData = new List<string>();
				
				foreach(object pin in pinsData)
				{
					pinData.Add((string)pin);
				}
				recordData.pinDatas.Add(pinData);
			}

			m_listSaveDatas.Add(recordData);
		}
	}
	
	public bool PlayNext()
	{
		// Returns false once every saved throw has been played.
		if (m_nextPlayIndex >= m_listSaveDatas.Count) return false;
		
		RecordData recordData = m_listSaveDatas[m_nextPlayIndex];
		
		recordObjectBall.Play( MakeRecordInfo( recordData.ballData ) );
		
		// Saved pin lists are matched to recordObjectPins by position, for as many lists as were
		// saved.
		for (int i = 0, iMax = recordData.pinDatas.Count; i < iMax; i++)
		{
			recordObjectPins[i].Play( MakeRecordInfo( recordData.pinDatas[i] ) );
		}
		
		m_nextPlayIndex++;
		
		return true;
	}
	
	private void SaveRecord()
	{
		RecordData recordData = new RecordData();
		
		recordData.ballData = MakeSerializeList( recordObjectBall.GetRecordData() );

		recordData.pinDatas = new List<List<string>>();
		foreach (RecordObject recordObject in recordObjectPins)
		{
			recordData.pinDatas.Add( MakeSerializeList( recordObject.GetRecordData() ) );
		}

		m_listSaveDatas.Add(recordData);
	}

	/// <summary>
	/// Base64 turns the byte output of Serialize into text that can be stored as a JSON string.
	/// </summary>
	private List<string> MakeSerializeList(RecordObject.RecordInfo[] recordInfos)
	{
		List<string> serializeList = new List<string>();
		
		foreach (RecordObject.RecordInfo info in recordInfos)
		{
			serializeList.Add(System.Convert.ToBase64String(info.Serialize()));
		}

		return serializeList;
	}
	
	/// <summary>
	/// The reverse of MakeSerializeList: each string is decoded from Base64 and passed to the
	/// byte-array constructor of RecordInfo.
	/// </summary>
	private RecordObject.RecordInfo[] MakeRecordInfo(List<string> serializeList)
	{
		int dataCount = serializeList.Count;
		RecordObject.RecordInfo[] recordInfos = new RecordObject.RecordInfo[dataCount];

		for (int i = 0; i < dataCount; ++i)
		{
			recordInfos[i] = new RecordObject.RecordInfo(System.Convert.FromBase64String(serializeList[i]));
		}

		return recordInfos;
	}
}
