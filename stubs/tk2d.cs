// Stand-in for 2D Toolkit (tk2d), a sprite and text renderer: it draws nothing, it only keeps the
// sprite name, colour and text that the scripts set and read.
using UnityEngine;

public class tk2dSpriteDefinition
{
	public string name;
}

public class tk2dSprite : Component
{
	public Color color = new Color(1, 1, 1, 1);

	public tk2dSpriteDefinition CurrentSprite { get; private set; } = new tk2dSpriteDefinition();

	public void SetSprite(string name)
	{
		CurrentSprite = new tk2dSpriteDefinition { name = name };
	}
}

public class tk2dTextMesh : Component
{
	public string text = string.Empty;
}
