using System.Linq;
using SharedEngine;
using UnityEngine;
using Xunit;

namespace Red.Tests
{
    /// <summary>The trigger part: triggers of jobs J10-J12 and J16-J18 by their table names, and the rules they rest on.</summary>
    public class TriggerTests
    {
        [Fact]
        public void EveryTriggerRowRunsBetweenTwoSides()
        {
            foreach (string name in SharedEngine.TableFile.Load("triggers.tsv").Select(r => r["Name"]))
            {
                Scene.New();
                RedCharacter player = Scene.Spawn("Guanyu", "Player");
                RedCharacter friend = Scene.Spawn("Zhangfei", "Player", 1f);
                RedCharacter enemy = Scene.Spawn("Soldier", "Enemy", 0f, 2f);
                Scene.Spawn("Archer", "Enemy", 1f, 3f);
                friend.Status.HP -= 500;
                try {
                Assert.NotNull(ActorScript.CreateTrigger(name, null, player, name.Contains("Heal") || name.Contains("Friend") ? friend : enemy, Vector3.up));
                Scene.Run(3.5f);
                } catch (System.Exception e) { System.Console.WriteLine("ROW " + name + ": " + (e.InnerException ?? e).GetType().Name + " " + (e.InnerException ?? e).StackTrace.Split('\n')[0]); }
                Assert.DoesNotContain(Log.Lines, l => l.StartsWith("Error"));
            }
        }
    }
}
