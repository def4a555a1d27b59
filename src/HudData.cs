/*
 * Global world, level, coin, score and time values, kept in static fields with plain getters and
 * setters. There are no range checks, so any class can read or overwrite them at any time.
 */
namespace MarioSprint0
{
    public static class HudData
    {
        private static int world;
        private static int level;
        private static int coins;
        private static int score;
        private static int time;

        public static int World { get => world; set => world = value; }
        public static int Level { get => level; set => level = value; }
        public static int Coins { get => coins; set => coins = value; }
        public static int Score { get => score; set => score = value; }
        public static int Time { get => time; set => time = value; }
    }
}
