/*
 * Spawns an armed hostile ped in front of the player when U is released and deletes it once dead.
 * The key handler stores the new ped in a shared field that the tick handler polls every 10 ms.
 */
using System;
using System.Windows.Forms;

using GTA;
using GTA.Native;
using GTA.Math;

public partial class FightNukeTownZombies : Script
{
    private int EnemyRelationShipGroup;
    private Ped HostilePed;

    public FightNukeTownZombies()
    {
        EnemyRelationShipGroup = Function.Call<int>(Hash.GET_HASH_KEY, "HATES_PLAYER");

        Tick += OnTick;
        KeyDown += OnKeyDown;
        KeyUp += OnKeyUp;

        Interval = 10;
    }

    private void OnTick(object sender, EventArgs e)
    {
        // The Exists check guards against a null or already deleted ped before IsDead is read.
        if (Entity.Exists(HostilePed) && HostilePed.IsDead)
        {
            HostilePed.Delete();
        }
    }

    private void OnKeyDown(object sender, KeyEventArgs e)
    {}

    private void OnKeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.U)
        {
            Ped PlayerPed = Game.Player.Character;

            // The spawn point is 26 units along the player's facing direction.
            Vector3 Offset = PlayerPed.Position + PlayerPed.ForwardVector * 26f;

            string PedModel = "mp_m_freemode_01";
            Ped NewPed = World.CreatePed(PedModel, Offset);
            // Only the latest ped is tracked, so an earlier one is no longer deleted by OnTick.
            HostilePed = NewPed;

            NewPed.Weapons.Give(WeaponHash.SMG, 1, true, true);

            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, NewPed, EnemyRelationShipGroup);

            NewPed.IsOnlyDamagedByPlayer = true;
            NewPed.Armor = 100;
            NewPed.Task.FightAgainst(Game.Player.Character);
        }
    }
}
