/*
 * Checks UserRoleCL with xUnit: levelling spends the current level's exp cost and keeps the rest,
 * the cap clears exp, Clone is independent while Copy keeps the target's Id, and Serialize
 * round-trips through BinSerializer.
 */
using System.IO;
using DEngine.Common;
using DEngine.Common.Config;
using DEngine.Common.GameLogic;
using Xunit;

public class UserRoleCLTests
{
    [Fact]
    public void UpLvlPaysTheCostAndKeepsTheSurplus()
    {
        var role = new UserRoleCL();
        // Level 0 costs 100, so 150 exp leaves level 1 with 50.
        role.AddExp(RoleConfig.LEVELS_EXP[0] + 50);
        role.UpLvl();
        Assert.Equal(1, role.Base.Level);
        Assert.Equal(50, role.Base.Exp);
        Assert.Equal(RoleConfig.ENERGY_MAX, role.Base.Energy);
    }

    [Fact]
    public void AtTheCapExpIsClearedAndNothingMoves()
    {
        var role = new UserRoleCL();
        role.Base.Level = RoleConfig.LEVEL_MAX - 1;
        // Level 9 costs 1400; 1450 reaches LEVEL_MAX, where the spare 50 is expected to be
        // cleared.
        role.AddExp(RoleConfig.LEVELS_EXP[RoleConfig.LEVEL_MAX - 1] + 50);
        role.UpLvl();
        Assert.Equal(RoleConfig.LEVEL_MAX, role.Base.Level);
        Assert.Equal(0, role.Base.Exp);

        // At the cap, new exp is expected to stay at 0.
        role.AddExp(100);
        role.UpLvl();
        Assert.Equal(RoleConfig.LEVEL_MAX, role.Base.Level);
        Assert.Equal(0, role.Base.Exp);
    }

    [Fact]
    public void CloneIsApartAndCopyKeepsTheTargetsId()
    {
        var role = new UserRoleCL { Id = 1 };
        role.Attrib.Damage = 10;
        var clone = (UserRoleCL)role.Clone();
        // The original must keep 10, so the clone's Attrib is not shared.
        clone.Attrib.Damage = 20;
        Assert.Equal(10, role.Attrib.Damage);

        var target = new UserRoleCL { Id = 2 };
        target.Copy(clone);
        Assert.Equal(2, target.Id);
        Assert.Equal(clone.Base, target.Base);
        Assert.Equal(clone.Attrib, target.Attrib);
    }

    [Fact]
    public void SerializeReadsBackWhatItWrote()
    {
        var role = new UserRoleCL { Id = 7 };
        role.Base.Level = 3;
        role.Base.UnlockTime = "2026-12-13";
        role.Attrib.MoveSpeed = 1.5f;
        role.Attrib.MaxHP = 900;
        var stream = new MemoryStream();
        role.Serialize(new BinSerializer(stream, SerializerMode.Write));

        // Rewind so reading starts at the first written byte, in the same field order.
        stream.Position = 0;
        var read = new UserRoleCL();
        read.Serialize(new BinSerializer(stream, SerializerMode.Read));
        Assert.Equal(7, read.Id);
        Assert.Equal(role.Base, read.Base);
        Assert.Equal(role.Attrib, read.Attrib);
    }
}
