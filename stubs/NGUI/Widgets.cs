// Stand-in for the NGUI UI library (2.x, with the project's additions): the widgets. They hold their values in
// serialized fields (so clones keep them) and draw nothing; a label's printed size is counted from its text
// (half a unit per character, one unit per line) so layout and width checks have something to work with.
using System;
using System.Text.RegularExpressions;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	[SerializeField] Color m_color = Color.white;
	[SerializeField] Texture m_mainTexture;

	public Color color { get { return m_color; } set { m_color = value; } }
	public virtual Texture mainTexture { get { return m_mainTexture; } set { m_mainTexture = value; } }
	public Transform cachedTransform { get { return transform; } }

	// Size in the widget's own units; its localScale turns it into pixels.
	public virtual Vector2 relativeSize { get { return new Vector2(1f, 1f); } }

	public virtual void MakePixelPerfect()
	{
		Vector3 p = transform.localPosition, s = transform.localScale;
		transform.localPosition = new Vector3(Mathf.RoundToInt(p.x), Mathf.RoundToInt(p.y), p.z);
		transform.localScale = new Vector3(Mathf.RoundToInt(s.x), Mathf.RoundToInt(s.y), s.z);
	}

	// The box around the active widgets under content, in relativeTo's space; false when there are none.
	internal static bool ContentBounds(Transform relativeTo, Transform content, out Vector3 min, out Vector3 max)
	{
		min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
		max = -min;
		UIWidget[] widgets = content.GetComponentsInChildren<UIWidget>();
		foreach (UIWidget w in widgets)
		{
			Vector2 half = w.relativeSize * 0.5f;
			for (int i = 0; i < 4; i++)
			{
				Vector3 corner = new Vector3(i < 2 ? -half.x : half.x, i % 2 == 0 ? -half.y : half.y, 0f);
				Vector3 p = relativeTo.InverseTransformPoint(w.transform.TransformPoint(corner));
				min = new Vector3(Mathf.Min(min.x, p.x), Mathf.Min(min.y, p.y), Mathf.Min(min.z, p.z));
				max = new Vector3(Mathf.Max(max.x, p.x), Mathf.Max(max.y, p.y), Mathf.Max(max.z, p.z));
			}
		}
		return widgets.Length > 0;
	}
}

public class UIFont : MonoBehaviour
{
	public enum SymbolStyle { Colored }

	static readonly Regex ColorCode = new Regex(@"\[[0-9a-fA-F]{6}\]|\[-\]");

	public Font dynamicFont;
	public int horizontalSpacing;
	public int verticalSpacing;
	public int positionOffsetX;
	public int positionOffsetY;

	public bool isDynamic { get { return dynamicFont != null; } }

	// Width: the longest line at half a unit per character; height: one unit per line. With encoding,
	// colour codes ([rrggbb], [-]) take no room.
	public Vector2 CalculatePrintedSize(string text, bool encoding, SymbolStyle symbolStyle)
	{
		if (string.IsNullOrEmpty(text)) return Vector2.zero;
		if (encoding) text = ColorCode.Replace(text, "");
		string[] lines = text.Split('\n');
		int longest = 0;
		foreach (string line in lines) longest = Math.Max(longest, line.Length);
		return longest == 0 ? Vector2.zero : new Vector2(longest * 0.5f, lines.Length);
	}
}

public class UILabel : UIWidget
{
	// The project's addition: one scale for every label's text, set per language.
	public static float ms_scaleFactor = 1f;

	[SerializeField] string m_text = "";
	public UIFont font;

	public string text { get { return m_text; } set { m_text = value ?? ""; } }

	public override Vector2 relativeSize
	{
		get { return font == null ? Vector2.zero : font.CalculatePrintedSize(m_text, true, UIFont.SymbolStyle.Colored); }
	}

	// The project's addition: the label's text width in pixels.
	public static float TextWidth(UILabel label)
	{
		return label.relativeSize.x * label.transform.localScale.x * ms_scaleFactor;
	}
}

public class UISprite : UIWidget
{
	public enum Type { Simple, Filled }

	[SerializeField] string m_spriteName = "";
	[SerializeField] Type m_type;
	[SerializeField] float m_fillAmount = 1f;

	public string spriteName { get { return m_spriteName; } set { m_spriteName = value; } }
	public Type type { get { return m_type; } set { m_type = value; } }
	public float fillAmount { get { return m_fillAmount; } set { m_fillAmount = Mathf.Clamp01(value); } }
}

public class UITexture : UIWidget
{
	[SerializeField] Shader m_shader;
	Material m_material;

	public Shader shader
	{
		get { return m_shader; }
		set
		{
			m_shader = value;
			if (m_material != null) m_material.shader = value;
		}
	}

	// The project's addition: a texture for one of the shader's other properties.
	public void SetTexture(string propertyName, Texture texture)
	{
		if (m_material == null) m_material = new Material(m_shader);
		m_material.SetTexture(propertyName, texture);
	}

	public override void MakePixelPerfect()
	{
		Texture tex = mainTexture;
		if (tex != null && tex.width > 0 && tex.height > 0) transform.localScale = new Vector3(tex.width, tex.height, 1f);
		base.MakePixelPerfect();
	}
}
