/*
 * Represents a clickable editor button. The constructors store the texture, the numeric name, the
 * button type and an optional object type. They then size a hit rectangle from the sprite
 * dimensions of the texture's sheet. MouseOver tests a point against that rectangle.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;

namespace SnowSurvival
{
    public class EditorButton
    {
        public TextureDetails Texture;

        public Rectangle ClickableArea;

        public string ButtonEffect = "";

        public int ButtonName;

        public string ButtonType;
        public string ObjectType;

        public EditorButton(int buttonName, TextureDetails texture, Vector2 position, string buttonType)
        {
            Texture = texture;

            SetClickableArea(position);

            ButtonName = buttonName;
            ButtonType = buttonType;
        }

        public EditorButton(int buttonName, TextureDetails texture, Vector2 position, string buttonType, string objectType)
        {
            Texture = texture;

            SetClickableArea(position);

            ButtonName = buttonName;
            ButtonType = buttonType;
            ObjectType = objectType;
        }

        public void SetClickableArea(Vector2 position)
        {
            // This reads Texture, so the constructors assign it before calling here; the
            // rectangle's top-left is the position truncated to int.
            Vector2 dimensions = G.TextureSheets[Texture.Sheet].GetSpriteDimensions();
            ClickableArea = new Rectangle((int)position.X, (int)position.Y, (int)dimensions.X, (int)dimensions.Y);
        }

        public bool MouseOver(int x, int y)
        {
            // Strict comparisons leave out the edges: with X 10 and Width 32, only x from 11 to 41
            // counts as over.
            if (x > ClickableArea.X && x < ClickableArea.X + ClickableArea.Width
                && y > ClickableArea.Y && y < ClickableArea.Y + ClickableArea.Height)
            {
                return true;
            }

            return false;
        }
    }
}
