using UnityEngine;

/*!
 * @brief Tall 디자인의 슬롯게임에서
 * 	Back을 제외하면 기존 Wide 디자인과 같은 배치에서도 에셋이 모두 보이도록 ClipPanel의 사이즈를 조정
 * 	맥스 사이즈는 640x960 (비율 2:3) 
 */

public class ClipPanelResizer : MonoBehaviour
{
	public const float DEFAULT_SCREEN_WIDTH = 640f;
	public const float DEFAULT_SCREEN_HEIGHT = 960f;
	
	void Awake()
	{
		UpdateResize();
	}

	private void UpdateResize()
	{
		UIPanel panel = GetComponent<UIPanel>();
		Vector4 clip = panel.clipRange;
		
		float screenWidth = (float)Screen.width;
		float screenHeight = (float)Screen.height;
			
		float curHeightWidthRatio = screenHeight / screenWidth;
		
		//Slot-DailyFreeSpin-Scene으로 작업된 폭:높이 비율 = 2:3
		float stdHeightWidthRatio = 3f / 2f;
		
		// Added clip height. Example: 640x1136 gives 960 * (1.775 / 1.5) - 960 = 176; a wider
		// screen gives a negative value and shrinks it.
		float sub = DEFAULT_SCREEN_HEIGHT * (curHeightWidthRatio / stdHeightWidthRatio) - DEFAULT_SCREEN_HEIGHT;
		
		clip.w += sub;
		
		panel.clipRange = clip;

        // Grids and tables move up by half the added height, 88 in the example above.
        UpdateGridAndTable(sub / 2f);
	}

    /// <summary>
    /// 주어진 거리만큼 Grid와 Table을 움직임
    /// </summary>
    /// <param name="move"></param>
    private void UpdateGridAndTable(float move)
    {
        UIGrid[] grids = GetComponentsInChildren<UIGrid>();
        foreach (UIGrid grid in grids)
        {
            Vector3 pos = grid.transform.localPosition;
            pos.y += move;
            grid.transform.localPosition = pos;
        }

        UITable[] tables = GetComponentsInChildren<UITable>();
        foreach(UITable table in tables)
        {
            Vector3 pos = table.transform.localPosition;
            pos.y += move;
            table.transform.localPosition = pos;
        }
    }
}
