/*
 * Adapts a camera to screen aspect ratios other than the 640 by 960 reference. UpdateCamera runs
 * on Awake and again from OnPreRender whenever the screen size changes. With a UIViewport on the
 * object it only scales that viewport's full size; otherwise it enlarges the orthographic size or
 * field of view and shifts the camera as cameraOption selects. The first values read from the
 * camera or viewport are cached as the defaults every later call scales from. The last shift is
 * remembered so repeated calls replace it instead of adding to it.
 */
using UnityEngine;

public class CameraResolution : MonoBehaviour
{
	public enum CameraOption
	{
		UP, 		// 상하 중심에서 아래->위로 움직이는 오브젝트 UI
		DOWN,		// 상하 중심에서 위->아래로 움직이는 오브젝트 UI
		LEFT,		// 좌우 중심에서 오른쪽->왼쪽으로 움직이는 오브젝트 UI
		RIGHT,		// 좌우 중심에서 왼쪽->오른쪽으로 움직이는 오브젝트 UI
		CENTER,		// 중앙에 있는 오브젝트 UI
		WIDTH_BASE_CENTER,	// 상하가 짧은 경우에 가로폭을 맞춰서 중심 정렬
		WIDTH_BASE_UP,	// 상하가 짧은 경우에 가로폭을 맞춰서 아래를 정렬
	}

	public const float DEFAULT_SCREEN_WIDTH = 640.0f;
	public const float DEFAULT_SCREEN_HEIGHT = 960.0f;
	
	public CameraOption cameraOption = CameraOption.CENTER;
	
	private int m_screenWidth;
	private int m_screenHeight;
	/// <summary>
	/// Zero marks a default not yet read from the camera or viewport; the first nonzero read is
	/// kept.
	/// </summary>
	private float m_defaultFov = 0.0f;
	private float m_defaultOrthographicSize = 0.0f;
	private float m_defaultFullSize = 0.0f;
	/// <summary>
	/// Shift applied by the last UpdateCamera call, undone before the new one is applied.
	/// </summary>
	private Vector3 m_appliedOffset = Vector3.zero;

	void Awake()
	{
		UpdateCamera();
	}
	
	/// <summary>
	/// Recomputes only when the screen has a size and it differs from the last one seen; the stored
	/// size starts at 0, so the first rendered frame also recomputes.
	/// </summary>
	void OnPreRender()
	{
		if (Screen.width > 0 && Screen.height > 0)
		{
			if(m_screenWidth != Screen.width || m_screenHeight!=Screen.height)
			{
				UpdateCamera();
				
				m_screenWidth = Screen.width;
				m_screenHeight = Screen.height;
			}
		}
	}
	
	// 해상도에 맞게 카메라의 Fov를 조절합니다.
	public void UpdateCamera()
	{
		useGUILayout = false;
		
		// 현재 해상도값 가져오기
		float currentScreenWidth = Screen.width;
		float currentScreenHeight = Screen.height;
		
		// Height over width: 1.5 for the reference, larger for taller screens; 640 by 1136 gives
		// 1.775.
		float currentScreenScale = currentScreenHeight / currentScreenWidth;
		
		float defaultScreenScale = DEFAULT_SCREEN_HEIGHT / DEFAULT_SCREEN_WIDTH;
		
		UIViewport viewport = GetComponent<UIViewport>();
		
		if(viewport != null)
		{
			if(m_defaultFullSize == 0.0f)
			{
				m_defaultFullSize = viewport.fullSize;
			}
			// Example: at 640 by 1136 the full size becomes the cached size times 1.775 / 1.5,
			// about 1.183.
			viewport.fullSize = m_defaultFullSize * (currentScreenHeight/currentScreenWidth) / (DEFAULT_SCREEN_HEIGHT/DEFAULT_SCREEN_WIDTH);
		}
		// 만약에 orthographic 모드라면
		else if (gameObject.camera.isOrthoGraphic)
		{
			float baseOrthographicSize = DefaultOrthographicSize;
			
			// Taller screens, or either WIDTH_BASE option, scale the size by the aspect ratio so
			// the visible width matches the reference; otherwise the default is restored. Example:
			// a default size of 5 at 1.775 becomes about 5.917.
			if ((cameraOption == CameraOption.WIDTH_BASE_UP) || (cameraOption == CameraOption.WIDTH_BASE_CENTER) || defaultScreenScale < currentScreenScale)
			{
				// 기본 해상도를 기준으로 잡았기 때문에 해상도에 따라서 값이 변한다.
				gameObject.camera.orthographicSize = DefaultOrthographicSize * (currentScreenScale / defaultScreenScale);
			}
			else
			{
				gameObject.camera.orthographicSize = DefaultOrthographicSize;
			}
			
			float orthographicSize = gameObject.camera.orthographicSize;
			// 좌우 길이 계산
			float screenWidthSub = (currentScreenScale * DEFAULT_SCREEN_WIDTH) - (defaultScreenScale * DEFAULT_SCREEN_WIDTH);
			
			Vector3 position = gameObject.transform.position;
			
			switch (cameraOption)
			{
			case CameraOption.UP:
			case CameraOption.WIDTH_BASE_UP:
				// In the example above UP moves the camera down by about 0.917, the growth in
				// orthographic size.
				position.y -= (orthographicSize - baseOrthographicSize);
				break;
			case CameraOption.DOWN:
				position.y += (orthographicSize - baseOrthographicSize);
				break;
				
			case CameraOption.LEFT:
				position.x -= screenWidthSub;
				break;
			case CameraOption.RIGHT:
				position.x += screenWidthSub;
				break;
			}
			
			// Subtracting the previous shift leaves the unshifted position plus this call's
			// offset, so a second call with the same screen leaves the camera where it is.
			Vector3 offset = position - gameObject.transform.position;
			position -= m_appliedOffset;
			m_appliedOffset = offset;
			gameObject.transform.position = position;
		}
		else		// perspective 모드라면
		{
			if ((cameraOption == CameraOption.WIDTH_BASE_UP) || (cameraOption == CameraOption.WIDTH_BASE_CENTER) || defaultScreenScale < currentScreenScale)
			{
				// 기본 해상도를 기준으로 잡았기 때문에 해상도에 따라서 값이 변한다.
				gameObject.camera.fieldOfView = DefaultFov * (currentScreenScale / defaultScreenScale);
			}
			else
			{
				gameObject.camera.fieldOfView = DefaultFov;
			}
			
			
			Vector3 position = gameObject.transform.position;
			
			// Same pixel differences as the orthographic branch, divided by the new field of view.
			float screenWidthSub = ((currentScreenScale * DEFAULT_SCREEN_WIDTH) - (defaultScreenScale * DEFAULT_SCREEN_WIDTH))/gameObject.camera.fieldOfView;
			float screenHeightSub = ((currentScreenScale * DEFAULT_SCREEN_HEIGHT) - (defaultScreenScale * DEFAULT_SCREEN_HEIGHT))/gameObject.camera.fieldOfView;
			
			switch (cameraOption)
			{
			case CameraOption.UP:
			case CameraOption.WIDTH_BASE_UP:
				position.y -= screenHeightSub;
				break;
			case CameraOption.DOWN:
				position.y += screenHeightSub;
				break;
				
			case CameraOption.LEFT:
				position.x -= screenWidthSub;
				break;
			case CameraOption.RIGHT:
				position.x += screenWidthSub;
				break;
			}
			
			Vector3 offset = position - gameObject.transform.position;
			position -= m_appliedOffset;
			m_appliedOffset = offset;
			gameObject.transform.position = position;
		}
	}

	/// <summary>
	/// Reruns UpdateCamera on every active CameraResolution found in the scene.
	/// </summary>
	public static void UpdateAllCamera()
	{
		CameraResolution[] cams = FindObjectsOfType(typeof(CameraResolution)) as CameraResolution[];

		foreach (CameraResolution cam in cams)
		{
			cam.UpdateCamera();
		}
	}
	
	/// <summary>
	/// Reads the field of view once and keeps it as the base, so values written by UpdateCamera are
	/// never taken as the new default.
	/// </summary>
	private float DefaultFov
	{
		get
		{
			if(m_defaultFov == 0.0f)
			{
				m_defaultFov = gameObject.camera.fieldOfView;
			}

			return m_defaultFov;
		}
	}
	
	private float DefaultOrthographicSize
	{
		get
		{
			if(m_defaultOrthographicSize == 0.0f)
			{
				m_defaultOrthographicSize = gameObject.camera.orthographicSize;
			}

			return m_defaultOrthographicSize;
		}
	}
}
