/*
 * Scene-level singleton, set in Awake, that plays full-screen hurdle effects on the panel supplied
 * by PrefabManager. ExecScreenBlockSkillAction picks the ink or the ketchup animation by effect
 * type and passes along whether the current bowling player is the local one. Any other effect type
 * does nothing.
 */
using UnityEngine;

public class IngameUI : MonoBehaviour 
{
    private static IngameUI s_instance;

    #region Panel Properties
    public PanelSkillEffect     panelNewHurdleEffect { get { return PrefabManager.Instance.panelNewHurdleEffect; } }
    #endregion

    #region Properties
    public static IngameUI Instance { get { return s_instance; } }
    #endregion

    #region Initialization
    void Awake()
    {
        s_instance = this;
    }

    // Use this for initialization
    void Start()
    {
    }

    #endregion

    #region Operation
    // Update is called once per frame
    void Update()
    {
    }
    #endregion

    #region 발생 효과에 대한 Panel 재생
    public void ExecScreenBlockSkillAction(CommonDefine.eNewHurdleEffectType eHurdleEffectType, float duration)
    {
        switch (eHurdleEffectType)
        {
            case CommonDefine.eNewHurdleEffectType.CreateOctopus:
                panelNewHurdleEffect.PlayInkInEffect(BowlingPlayerManager.Instance.CurrentPlayer.IsMine, duration);
                break;

            case CommonDefine.eNewHurdleEffectType.CreateKetchuoCooker:
                panelNewHurdleEffect.PlayKetchupInEffect(BowlingPlayerManager.Instance.CurrentPlayer.IsMine, duration);
                break;
        }
    }
    #endregion
}
