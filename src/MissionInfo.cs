/// <summary>
/// One mission definition with its runtime progress. GetDescriptionText puts value into the
/// localized format and, for progress missions, adds a count. For example, value "3" and progress 1
/// give "text(1/3)". For progress missions, NotifyProgress marks the mission clear only when
/// progress exactly equals value parsed as an int. Any other mission is clear after any notify.
/// Reset sets progress back to zero and clears the flag.
/// </summary>
public class MissionInfo
{
    public int id;                  //ID
    public int type;                //미션 타입
    public string value;            //목표 값
    public bool winFlag;            //승리확인
    public string descKey;          //미션 기술서 키값
    public bool isProgress;
    public int progress;

    public bool isClear;

    public MissionInfo()
    { }

    public MissionInfo(int id, int type, string value, bool winFlag, string descKey, bool isProgress)
    {
        this.id = id;
        this.type = type;
        this.value = value;
        this.winFlag = winFlag;
        this.descKey = descKey;
        this.isProgress = isProgress;

        progress = 0;
        isClear = false;
    }

    /// <summary>
    /// 미션 기술서
    /// </summary>
    public string GetDescriptionText()
    {
        string format = DesignDataLocalization.Instance.Get(descKey);
        string text = string.Format( format, value );

        if( isProgress )
            return string.Format("{0}({1}/{2})", text, progress, value);

        return text;
    }

    /// <summary>
    /// 진행 상태 변경
    /// </summary>
    public void NotifyProgress(int progress)
    {
        this.progress = progress;

        if( isProgress )
            isClear = (int.Parse(value) == progress);
        else
            isClear = true;
    }

    /// <summary>
    /// 미션 초기화
    /// </summary>
    public void Reset()
    {
        progress = 0;
        isClear = false;
    }
}
