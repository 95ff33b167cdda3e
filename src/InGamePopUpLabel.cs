/*
 * Wraps a UILabel created under a parent object and gives the pop-up commands setters for text,
 * font, depth, outlined colour, pixel-size-relative scale and screen position. Commands take these
 * wrappers from PopUpTextModel, style them, animate label.gameObject and hide them again.
 */
using UnityEngine;
using IoC;
using Command;
using Models;

public class InGamePopUpLabel
{
	private const int SCALE = 30;
	public UILabel label;
	
	public InGamePopUpLabel(GameObject parent)
	{
		label = NGUITools.AddWidget<UILabel>(parent);
	}

	public string text
	{
		get
		{
			return label.text;
		}

		set
		{
			label.text = value;
		}
	}

	public void SetScale(float scale, float pixelSize)
	{
		// Divides by the pixel size, so 0.1 at a pixel size of 2 becomes 0.05; z stays 1.
		scale = scale / pixelSize;

		label.transform.localScale = new Vector3(scale, scale, 1.0f);
	}

	public void SetTextPriority(PopUpTextPriority popUpTextPriority)
	{
		// Below draws at depth 0; every other priority draws at depth 1, above it.
		if(popUpTextPriority == PopUpTextPriority.Below)
		{
			label.depth = 0;
		}
		else
		{
			label.depth = 1;
		}
	}
	
	public void SetFont(UIFont font)
    {
		label.font = font;
	}
	
	public void SetActive(bool active)
	{
		label.gameObject.SetActive(active);
	}

	public void SetColor(PopUpTextColor popUpTextColor)
	{
		Color color;
		
		color = GetTextColor(popUpTextColor);
		
        label.color = color;
        // An outline is always applied, offset by 3 units, in the colour that GetOutlineColor
        // pairs with the text colour.
        label.effectStyle = UILabel.Effect.Outline;
		label.effectColor = GetOutlineColor(popUpTextColor);
		label.effectDistance = new Vector2(3.0f, 3.0f);
	}

    public void SetPosition(Vector3 objectPosition, float yOffset = 0, bool positionFrom3D = false)
    {
        if (positionFrom3D)
        {
            Vector3 position = new Vector3(objectPosition.x, objectPosition.y + yOffset, objectPosition.z);
            Vector3 worldToScreenPositionWithY = Camera.main.WorldToScreenPoint(position);

            // Screen y counts up from the bottom, so subtracting Screen.height gives a negative
            // offset from the top. At a height of 720, a screen y of 500 becomes -220.
            float yPosition = -Screen.height + worldToScreenPositionWithY.y;
            float xPosition = worldToScreenPositionWithY.x;

            label.transform.localPosition = new Vector3(xPosition, yPosition, 0.0f);
        }
        else
        {
            label.transform.localPosition = objectPosition;
        }
    }

	private Color GetOutlineColor(PopUpTextColor popUptextColor)
	{
		switch(popUptextColor)
		{
			case PopUpTextColor.Yellow:
				return TextColortUtil.ConvertColor(83, 37, 1);
			
			case PopUpTextColor.White:
				return TextColortUtil.ConvertColor(83, 37, 1);
			
			case PopUpTextColor.Red:
				return TextColortUtil.ConvertColor(96, 0, 0);

			case PopUpTextColor.Green:
				return TextColortUtil.ConvertColor(0, 87, 0);
		}

		// Colours other than the four handled values fall back to white, for both the outline and
		// the text.
		return Color.white;
	}

	private Color GetTextColor(PopUpTextColor popUptextColor)
	{
		switch(popUptextColor)
		{
			case PopUpTextColor.Yellow:
				return TextColortUtil.ConvertColor(255, 220, 59);
			
			case PopUpTextColor.White:
				return Color.white;
			
			case PopUpTextColor.Red:
				return TextColortUtil.ConvertColor(238, 57, 50);

			case PopUpTextColor.Green:
				return TextColortUtil.ConvertColor(71, 208, 0);
		}

		return Color.white;
	}

	public void Scale(float scale)
	{
		label.transform.localScale = new Vector3(scale, scale, 1.0f);
	}
	
	public void Destroy()
	{
		Object.Destroy(label.gameObject);
	}
}
