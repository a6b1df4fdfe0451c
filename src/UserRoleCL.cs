using System;
using DEngine.Common.Config;

namespace DEngine.Common.GameLogic
{
    public class UserRoleCL : GameObj
    {
        private const int MAGIC_MAX = 8;

        public struct RoleBase
        {
            public int UserId;		// Id người chơi
            public int RoleId;		// Role Id
            public int ElemID;		// Element Id
            public int Star;		// Cấp sao
            public int Level;		// Cấp độ
            public int Exp;
            public int MaxExp;
            public int AIMode;		// Auto mode
            public int Energy;		// Năng lượng Energy 
            public int Slot;        // 1 role được bao nhiêu khung đặt thẻ
            public int CountItemSupport;
            public string UnlockTime;		// Thời gian unlock
            public string UnlockExprires;		// Thời gian hết hạn mở khóa
        }

        public struct RoleAttrib
        {
            public float TimeRequest;		// Thời gian đặt thẻ
            public float Health;
            public float Mana;

            public int MaxHP;		// Máu
            public float HPRegen;		// Hồi máu theo giây
            public int MaxEng;		// Năng lượng
            public int EPRegen;
            public float MoveSpeed;		// Tốc độ di chuyển
            public float HitSpeed;		// Hệ số đánh
            public float Range;		// Tầm đánh
            public float Count;		// Số lượng
            public int Damage;		// Damage
            public float DelayAttack;
            public float SpawnTime;		// Thời gian đặt thẻ
        }
        public RoleBase Base;
        public RoleAttrib Attrib;
        public UserRoleCL()
        {
            Base.UnlockExprires = "text";
            Base.UnlockTime = "text";
        }

        /// <summary>
        /// MemberwiseClone copies the RoleBase and RoleAttrib structs by value, so the clone's
        /// stats can change without touching this role.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
        /// <summary>
        /// Only Base and Attrib are copied; state held by GameObj stays as it is.
        /// </summary>
        public void Copy(UserRoleCL role)
        {
            Base = role.Base;
            Attrib = role.Attrib;
        }
        /// <summary>
        /// The base data is written first, then Base, then Attrib; reading must follow the same
        /// order.
        /// </summary>
        public override void Serialize(BinSerializer serializer)
        {
            base.Serialize(serializer);
            serializer.SerializeEx(ref Base);
            serializer.SerializeEx(ref Attrib);
        }

        /// <summary>
        /// Thăng cấp
        /// </summary>
        public void UpLvl()
        {
            // Check cấp max level
            if (Base.Level < RoleConfig.LEVEL_MAX)
            {
                // Exp 
                Base.Exp -= RoleConfig.LEVELS_EXP[Base.Level];
                // The cost is looked up at the level before the increment, and any surplus carries
                // over. For example, Exp 150 with a cost of 100 leaves 50.
                Base.Level++;
                Base.Energy = RoleConfig.ENERGY_MAX;

                // At the cap Exp is cleared, and AddExp stops adding more.
                if (Base.Level == RoleConfig.LEVEL_MAX)
                {
                    Base.Exp = 0;
                }
            }

        }

        public void AddExp(int exp)
        {
            // Check cấp max level
            if (Base.Level < RoleConfig.LEVEL_MAX)
            {
                // Exp 
                Base.Exp += exp;
            }
        }
      
        public  void InitAttrib()
        {
        }
    }

}
