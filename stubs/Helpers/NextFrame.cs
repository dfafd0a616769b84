// Part of the SDK stand-ins (Facebook, Fyber): the SDKs answer a call later, on the main thread,
// never inside the call itself, and callers rely on that (they open a touch guard after the call that
// the answer closes). This runs each answer on the next frame.
using System;
using System.Collections.Generic;
using UnityEngine;

public class NextFrame : MonoBehaviour
{
	static NextFrame s_runner;
	readonly List<Action> m_actions = new List<Action>();

	public static void Run(Action action)
	{
		if (s_runner == null)
		{
			GameObject go = new GameObject("NextFrame");
			DontDestroyOnLoad(go);
			s_runner = go.AddComponent<NextFrame>();
		}
		s_runner.m_actions.Add(action);
	}

	void Update()
	{
		Action[] due = m_actions.ToArray();
		m_actions.Clear();
		foreach (Action action in due)
		{
			action();
		}
	}
}
