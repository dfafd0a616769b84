using System;
using UnityEngine;
class P { static void Main(){
  for (int run = 0; run < 2; run++) {
    var h = new GameHost();
    h.Start("/tmp/smokeprefs" + run);
    bool ok = h.RunUntil(() => PhaseManager.Instance != null && PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.GameReady, 1500);
    var f = typeof(PhaseTitle).GetField("m_currentStataData", System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance);
    var pt = (PhaseTitle)UnityEngine.Object.FindObjectOfType(typeof(PhaseTitle));
    Console.WriteLine("run " + run + " ok=" + ok + " titleState=" + (pt==null? "-" : f.GetValue(pt).ToString()) + " exc=" + Engine.Exceptions.Count);
    foreach (var e in Engine.Exceptions) Console.WriteLine(e.ToString().Substring(0, Math.Min(600, e.ToString().Length)));
    h.Stop();
  }
}}
