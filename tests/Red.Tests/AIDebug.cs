using System;
using SharedEngine;
using Xunit;
namespace Red.Tests
{
    public class AIDebug
    {
        [Fact]
        public void Dbg()
        {
            Scene.New();
            RedCharacter hero = Scene.Spawn("Zhangfei", "Player");
            RedCharacter enemy = Scene.Spawn("Soldier", "Enemy", 0f, 2f);
            Scene.Run(0.5f);
            ActorScript.Hit(hero, enemy, ValueType.Ratio, 1000000, AtkAttribute.Normal | AtkAttribute.basic);
            Scene.Run(0.5f);
            Console.WriteLine("{0} {1} {2}", enemy.IsDead(), hero.AI.name, hero.transform.position);
            RedCharacter soldier = Scene.Spawn("Soldier", "Enemy", 0f, 50f, 1);
            ActorScript.SetAI(soldier, "Battle");
            for (int i = 0; i < 10; ++i)
            {
                Scene.Run(0.05f);
                Console.WriteLine("{0} {1} {2} {3} {4}", UnityEngine.Time.time, soldier.AI.name, soldier.Target, soldier.CurrentAction.name, soldier.AI.IsWaiting);
            }
        }
    }
}
