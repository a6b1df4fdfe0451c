namespace DEngine.Common.Config
{
    public static class RoleConfig
    {
        public const int LEVEL_MAX = 10;		// Cấp độ tối đa
        public const int ENERGY_MAX = 100;		// Năng lượng khi lên cấp

        // Exp cần để lên cấp, theo cấp hiện tại (0 .. LEVEL_MAX - 1)
        public static readonly int[] LEVELS_EXP = { 100, 150, 200, 300, 400, 550, 700, 900, 1150, 1400 };
    }
}
