using System;
using System.Collections.Generic;
using System.Linq;
using SharedEngine;
using SharedEngine.Game;
using SharedEngine.Input;
using UnityEngine;

/// <summary>
/// Does Unity's part for the battle scene: makes the game object with ScriptInitializer (so Awake wires
/// the factories), makes a party of heroes (a leader, the others follow it) and a group
/// of enemies from the character table, marks the battle area (and the world boss's meteor spots), then
/// runs frames through the frame driver until one side has fallen or the time limit passes, printing
/// what a player would see. It also does the game's part before the battle: the heroes come from the
/// lobby in their lobby poses, the leader's profile pose plays, and the party gathers in Prepare while
/// the player walks the leader with the stick; when the prepare time is over the player taps a spot
/// ahead of the leader (its MoveToPos AI walks there) and the others take their battle AI.
///   dotnet run --project example -- [hero ...] [vs enemy ...]
/// e.g. `-- Guanyu Zhangfei vs Soldier Archer`, or `-- vs WorldBoss` (the default party meets the boss).
/// </summary>
public static class Program
{
    private const float TimeLimit = 180f;
    private const float FrameTime = 0.05f;
    private const float ReportEvery = 5f;
    private const int MeteoCnt = 15;
    private const float StickFrom = 0.5f;
    private const float StickTo = 1.5f;
    private const float PrepareTime = 2f;
    private const float TapDistance = 3f;

    private static readonly string[] s_defaultHeroes = { "Guanyu", "Zhangfei", "Huangzhong", "Liubei" };
    private static readonly string[] s_defaultEnemies = { "Soldier", "Soldier", "Soldier", "Archer", "Archer" };

    /// <summary>What was last seen of a character, to print what changed.</summary>
    private class Seen
    {
        public int hp;
        public string action;
        public string ai;
        public string buffs;
        public bool dead;
    }

    public static int Main(string[] args)
    {
        int vs = Array.IndexOf(args, "vs");
        string[] heroes = vs < 0 ? args : args.Take(vs).ToArray();
        string[] enemies = vs < 0 ? new string[0] : args.Skip(vs + 1).ToArray();
        if (0 == heroes.Length)
            heroes = s_defaultHeroes;
        if (0 == enemies.Length)
            enemies = s_defaultEnemies;
        string unknown = heroes.Concat(enemies).FirstOrDefault(n => !CharacterTable.Rows.Any(r => r.Name == n));
        if (null != unknown)
        {
            Console.WriteLine("No character {0} in the table. Characters: {1}", unknown,
                string.Join(" ", CharacterTable.Rows.Select(r => r.Name)));
            return 1;
        }

        // The leader is the first hero of the Leader role (the first hero when none has it); it goes first.
        string leaderName = heroes.FirstOrDefault(n => CharacterTable.Get(n).Role == "Leader") ?? heroes[0];
        heroes = new[] { leaderName }.Concat(heroes.Where((n, i) => i != Array.IndexOf(heroes, leaderName))).ToArray();
        // Only the Leader role's idle AI runs to the battle area; the others wait for an enemy within
        // their 20 units of sight, so without one the enemies stand nearer.
        float distance = CharacterTable.Get(leaderName).Role == "Leader" ? 35f : 18f;

        UnityEngine.Random.InitState(1);
        new GameObject("ScriptInitializer").AddComponent<ScriptInitializer>();

        List<RedCharacter> party = new List<RedCharacter>();
        for (int i = 0; i < heroes.Length; ++i)
            party.Add(RedCharacter.Spawn(heroes[i], "Player", new Vector3((i % 2 == 0 ? -1.5f : 1.5f) * ((i + 1) / 2), 0f, -2f * i), i));
        foreach (RedCharacter hero in party)
        {
            hero.Master = party[0];
            hero.transform.forward = Vector3.forward;
        }

        List<RedCharacter> group = new List<RedCharacter>();
        for (int i = 0; i < enemies.Length; ++i)
        {
            group.Add(RedCharacter.Spawn(enemies[i], "Enemy", new Vector3(3f * i - 1.5f * (enemies.Length - 1), 0f, distance + (i % 2) * 2f), i));
            group[i].transform.forward = -Vector3.forward;
        }

        // The leader heads for the battle area (where the enemies wait) while no enemy is in sight.
        Vector3 centre = Vector3.zero;
        foreach (RedCharacter enemy in group)
            centre += enemy.transform.position / group.Count;
        new GameObject(ActorScript.BattleAreaName).transform.position = centre;
        // The world boss drops its meteors on the scene's spots Meteo00..Meteo14, in a ring around it.
        foreach (RedCharacter boss in group.Where(e => e.Data.Role == "WorldBoss"))
            for (int i = 0; i < MeteoCnt; ++i)
            {
                float angle = i * MathF.PI * 2f / MeteoCnt;
                new GameObject(string.Format("Meteo{0:00}", i)).transform.position =
                    boss.transform.position + new Vector3(MathF.Cos(angle), 0f, MathF.Sin(angle)) * (3f + i % 3 * 2f);
            }

        foreach (RedCharacter hero in party)
        {
            ActorScript.SetAI(hero, "Prepare");
            ActorScript.SetAction(hero, "LobbyAnim");
        }
        ActorScript.SetAction(party[0], "Profile");

        Console.WriteLine("{0} (leader {1}) vs {2}", string.Join(", ", party), party[0], string.Join(", ", group));
        List<RedCharacter> all = party.Concat(group).ToList();
        Dictionary<RedCharacter, Seen> seen = all.ToDictionary(c => c, c => Look(c));
        Report(all);

        float nextReport = ReportEvery;
        bool preparing = true;
        while (Time.time < TimeLimit && party.Any(c => !c.IsDead()) && group.Any(c => !c.IsDead()))
        {
            bool stick = Time.time >= StickFrom - 1E-4f && Time.time < StickTo - 1E-4f;
            VirtualInput.SetStick(party[0], stick ? Vector3.forward : Vector3.zero);
            if (preparing && Time.time >= PrepareTime - 1E-4f)
            {
                preparing = false;
                foreach (RedCharacter hero in party.Where(c => !c.IsDead()))
                    ActorScript.SetAI(hero, "Idle");
                if (ActorScript.SetAction(party[0], "MoveToPos"))
                {
                    ActorScript.MoveTo(party[0], party[0].transform.position + party[0].transform.forward * TapDistance);
                    ActorScript.SetAI(party[0], "MoveToPos");
                }
            }
            FrameDriver.Step(FrameTime);
            foreach (RedCharacter c in all)
                seen[c] = Happened(c, seen[c]);
            if (Time.time >= nextReport - 1E-4f)
            {
                Report(all);
                nextReport += ReportEvery;
            }
        }

        Report(all);
        bool heroesStand = party.Any(c => !c.IsDead());
        bool enemiesStand = group.Any(c => !c.IsDead());
        if (heroesStand == enemiesStand)
            Console.WriteLine("Time is up after {0:F2} s: no winner.", Time.time);
        else
            Console.WriteLine("{0} win after {1:F2} s.", heroesStand ? "The heroes" : "The enemies", Time.time);
        return 0;
    }

    private static Seen Look(RedCharacter c)
    {
        return new Seen
        {
            hp = c.Status.HP,
            action = null == c.CurrentAction ? "-" : c.CurrentAction.name,
            ai = c.AI.name ?? "-",
            buffs = Buffs(c),
            dead = c.IsDead(),
        };
    }

    /// <summary>Prints the hits, heals, casts, AI changes, buffs and deaths since the last frame.</summary>
    private static Seen Happened(RedCharacter c, Seen before)
    {
        Seen now = Look(c);
        string at = string.Format("{0,7:F2}s {1,-14}", Time.time, c);
        if (now.hp < before.hp)
            Console.WriteLine("{0} is hit for {1} (HP {2})", at, before.hp - now.hp, now.hp);
        else if (now.hp > before.hp)
            Console.WriteLine("{0} is healed for {1} (HP {2})", at, now.hp - before.hp, now.hp);
        if (now.action != before.action && null != c.CastingSkill)
            Console.WriteLine("{0} {1} {2}", at, now.action == "Casting" ? "casts" : "uses", c.CastingSkill.Name);
        else if (now.action != before.action && !IsPlain(now.action) && !now.dead)
            Console.WriteLine("{0} {1}", at, now.action);
        if (now.ai != before.ai && !now.dead)
            Console.WriteLine("{0} AI {1} -> {2}", at, before.ai, now.ai);
        if (now.buffs != before.buffs)
            Console.WriteLine("{0} buffs: {1}", at, now.buffs);
        if (now.dead && !before.dead)
            Console.WriteLine("{0} falls", at);
        return now;
    }

    /// <summary>Actions a player sees all the time; the others (skills, stuns, dashes, ...) are printed when they start.</summary>
    private static bool IsPlain(string action)
    {
        return action == "Idle" || action == "Attack" || action == "MoveToPos" || action == "Finish";
    }

    private static string Buffs(RedCharacter c)
    {
        return string.Join(",", c.BuffManager.Buffs.Select(b => b.Name));
    }

    private static void Report(IEnumerable<RedCharacter> all)
    {
        Console.WriteLine("--- {0:F2} s", Time.time);
        foreach (RedCharacter c in all)
        {
            Seen s = Look(c);
            Console.WriteLine("  {0,-6} {1,-14} HP {2,5}/{3,-5} {4,-10} AI {5,-11} target {6,-14} {7}", c.tag, c, s.hp, c.Status.MaxHP,
                s.dead ? "dead" : s.action, s.ai, IsExist(c.Target) ? c.Target.ToString() : "-", s.buffs);
        }
    }

    private static bool IsExist(RedCharacter c)
    {
        return c;
    }
}
