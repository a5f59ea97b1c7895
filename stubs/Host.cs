// Stand-in for the game's script host and its start.
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GTA
{
    public enum WeaponHash { SMG }

    public class Script
    {
        public EventHandler Tick;
        public KeyEventHandler KeyDown, KeyUp;
        public int Interval;
        static void Main(string[] keys)
        {
            var script = new FightNukeTownZombies();
            foreach (var key in keys)
            {
                script.KeyUp(script, new KeyEventArgs((Keys)Enum.Parse(typeof(Keys), key)));
                script.Tick(script, EventArgs.Empty);
            }
            foreach (var ped in World.Peds)
                Console.WriteLine($"{ped.Weapon} {ped.Position} group {ped.RelationshipGroup} fights player {ped.Target == Game.Player.Character}");
            World.Peds.ForEach(ped => ped.IsDead = true);
            script.Tick(script, EventArgs.Empty);
            Console.WriteLine($"{World.Peds.Count} dead peds left");
        }
    }

    public class Ped
    {
        public Vector3 Position, ForwardVector;
        public bool IsDead, IsOnlyDamagedByPlayer;
        public int Armor, RelationshipGroup;
        public WeaponHash Weapon;
        public Ped Target;
        public Ped Weapons => this;
        public Ped Task => this;
        public void Give(WeaponHash weapon, int ammo, bool equipNow, bool isAmmoLoaded) => Weapon = weapon;
        public void FightAgainst(Ped target) => Target = target;
        public void Delete() => World.Peds.Remove(this);
    }

    public static class Entity
    {
        public static bool Exists(Ped ped) => World.Peds.Contains(ped);
    }

    public static class World
    {
        public static List<Ped> Peds = new List<Ped>();
        public static Ped CreatePed(string model, Vector3 position)
        {
            var ped = new Ped { Position = position };
            Peds.Add(ped);
            return ped;
        }
    }

    public class Game
    {
        public static Game Player = new Game();
        public Ped Character = new Ped { ForwardVector = Vector3.UnitY };
    }
}

namespace GTA.Math { }

namespace GTA.Native
{
    public enum Hash { GET_HASH_KEY, SET_PED_RELATIONSHIP_GROUP_HASH }

    public static class Function
    {
        /// <summary>
        /// Ignores the hash and returns the first argument's GetHashCode, unlike the real native
        /// call, which runs the named game function and returns its result.
        /// </summary>
        public static T Call<T>(Hash hash, params object[] args) => (T)(object)args[0].GetHashCode();
        /// <summary>
        /// Whatever hash is passed, this only sets the first argument's relationship group.
        /// </summary>
        public static void Call(Hash hash, params object[] args) => ((Ped)args[0]).RelationshipGroup = (int)args[1];
    }
}
