/*
 * Static-only holder for per-map collision grid setup; the sealed class has a private constructor,
 * so it cannot be instantiated from outside and callers use SetupCollisionGrid directly.
 */
namespace SnowSurvival
{
    public sealed class MapCollisionSetup
    {
        static MapCollisionSetup()
        {
        }

        private MapCollisionSetup()
        {
        }

        /// <summary>
        /// Every map value, listed or not, leaves gridArray exactly as it was passed.
        /// </summary>
        public static void SetupCollisionGrid(ref int[,] gridArray, int map)
        {
            switch (map)
            {
                case 0:
                    break;
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;
                case 4:
                    break;
                case 5:
                    break;
            }
        }
    }
}
