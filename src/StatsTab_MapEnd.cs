/*
 * Map-end version of the stats tab. It keeps the base seven stat rows but counts up whole-game
 * totals rather than per-round gains. Before the base panel it draws a background, the player's
 * avatar and name, and it labels the prompt "Exit".
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SnowSurvival
{
    public class StatsTab_MapEnd : StatsTab
    {
        public StatsTab_MapEnd(int tabNumber)
            : base(tabNumber)
        {
            // Set after base Setup runs, so it replaces the tab 0 title.
            Title = "Game End Stats";
        }

        public override void Draw(Vector2 screenPosition, GamePlayer player)
        {
            DrawQuadBackground(screenPosition);
            DrawPlayerAvatar(screenPosition, player);
            DrawPlayerName(screenPosition, player);
            base.Draw(screenPosition, player);
        }
        protected override void DrawContinue(Vector2 screenPosition)
        {
            Vector2 stringPosition = screenPosition + new Vector2(420, 247);
            G.DrawString(G.Fonts.mir_custom_60_r, "Exit", stringPosition, Color.White, (int)G.Justification.Left);
            stringPosition = screenPosition + new Vector2(480, 257);
            Utilities.DrawButton(SpriteBatch, stringPosition, .35f, 0);
        }

        public override void Update(int playerNumber)
        {
            // Passing isMapEnd true makes every target a whole-game total.
            UpdateDisplayedStatFigures(playerNumber, true, false);
        }
        public void DrawQuadBackground(Vector2 screenPosition)
        {
            G.Draw((short)G.TextureSheet.AWARD_MAX, screenPosition);
        }
        protected void DrawPlayerAvatar(Vector2 screenPosition, GamePlayer player)
        {
            // A 32×32 avatar at offset (8, 4). The name at x 44 starts 4 pixels past the avatar's
            // right edge at 8 + 32 = 40.
            Rectangle position = new Rectangle((int)screenPosition.X + 8, (int)screenPosition.Y + 4, 32, 32);
            SpriteBatch.Draw(player.AvatarPicture, position, null, Color.White);

        }
        protected void DrawPlayerName(Vector2 screenPosition, GamePlayer player)
        {
            Vector2 stringPosition = screenPosition + new Vector2(44, 9);
            string text = player.XboxName;
            G.DrawString(G.Fonts.mir_custom_70_r, text, stringPosition, player.PlayerColor_Font);
        }
    }
}
