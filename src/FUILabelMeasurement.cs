using UnityEngine;

/// <summary>
/// The scene's one measurer of label text, on the object "_LabelMeasurement". It fits a label's
/// text to its width as the TextMesh's renderer measures it; a width of 0 or less sets no limit.
/// </summary>
public class FUILabelMeasurement : MonoBehaviour
{
	public void UpdateText(FUILabel label)
	{
		TextMesh textMesh = label._TextMesh;
		string text = label._Text ?? string.Empty;

		textMesh.text = text;

		if (label._Width <= 0.0f || label._Mode == FUILabel.EMode.NONE)
		{
			return;
		}

		if (label._Mode == FUILabel.EMode.CLAMP)
		{
			// Cuts characters off the end until the rest, with the ellipsis, fits.
			for (int length = text.Length - 1; length >= 0 && !Fits(textMesh, label._Width); length--)
			{
				textMesh.text = text.Substring(0, length) + label._EllipsisString;
			}
			return;
		}

		// Breaks each line at the last space that keeps it within the width; a word wider than the
		// width keeps a line of its own.
		string wrapped = string.Empty;

		foreach (string paragraph in text.Split('\n'))
		{
			string line = null;

			foreach (string word in paragraph.Split(' '))
			{
				textMesh.text = line == null ? word : line + " " + word;

				if (line != null && !Fits(textMesh, label._Width))
				{
					wrapped += line + "\n";
					line = word;
				}
				else
				{
					line = textMesh.text;
				}
			}

			wrapped += line + "\n";
		}

		textMesh.text = wrapped.Substring(0, wrapped.Length - 1);
	}

	bool Fits(TextMesh textMesh, float width)
	{
		return textMesh.GetComponent<Renderer>().bounds.size.x <= width;
	}
}
