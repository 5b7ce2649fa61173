/*
 * xUnit tests for the command demos that check what each command prints, not any returned state.
 * Output swaps Console.Out for a StringWriter while an action runs and returns the printed lines.
 * NewRemote builds a remote with three slots filled, and each test makes its own objects, so no
 * test depends on another's state.
 */
using System;
using System.IO;
using EatingDemo;
using RemoteControl;
using Xunit;

namespace Tests
{
    // 命令把结果打印到控制台，所以测试都在一个类里依次运行，读各自的输出
    public class CommandTests
    {
        /// <summary>
        /// Restores the previous writer in finally, so a throwing action doesn't leave later
        /// console output going into this StringWriter.
        /// </summary>
        private static string[] Output(Action action)
        {
            TextWriter console = Console.Out;
            StringWriter writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            // RemoveEmptyEntries drops the empty piece after the final newline and any blank
            // lines, so "A\nB\n" gives just ["A", "B"].
            return writer.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Each slot's on and off commands share one device instance, so undoing one command acts
        /// on the device the other one changed.
        /// </summary>
        private static RemoteControl.RemoteControl NewRemote()
        {
            Fan fan = new Fan();
            Light light = new Light();
            Heater heater = new Heater();
            RemoteControl.RemoteControl remoteControl = new RemoteControl.RemoteControl();
            remoteControl.SetCommand(0, new FanOnCommand(fan), new FanOffCommand(fan));
            remoteControl.SetCommand(1, new LightOnCommand(light), new LightOffCommand(light));
            remoteControl.SetCommand(2, new HeaterOnCommand(heater), new HeaterOffCommand(heater));
            return remoteControl;
        }

        [Fact]
        public void OrderingCallsEachCook()
        {
            MM mm = new MM();

            string[] lines = Output(() =>
            {
                mm.SetOrder(new ReCaiOrder());
                mm.OnOrder();
                mm.SetOrder(new LiangCaiOrder());
                mm.OnOrder();
            });

            Assert.Equal(new[] { "热菜！！", "凉菜~！！！" }, lines);
        }

        [Fact]
        public void ButtonsRunTheirSlotsCommands()
        {
            RemoteControl.RemoteControl remoteControl = NewRemote();

            string[] lines = Output(() =>
            {
                // Each slot runs on then off before moving to the next slot, which is why the
                // expected six lines pair up in slot order 0, 1, 2.
                for (int slot = 0; slot < 3; slot++)
                {
                    remoteControl.OnButtonWasPressed(slot);
                    remoteControl.OffButtonWasPressed(slot);
                }
            });

            Assert.Equal(new[] { "风扇开了", "风扇关了", "灯亮了", "灯灭了", "加热中", "停止加热" }, lines);
        }

        [Fact]
        public void BackButtonUndoesTheLastPressedCommand()
        {
            RemoteControl.RemoteControl remoteControl = NewRemote();

            // Back after the fan's off button is expected to print the fan's on line, the opposite
            // of the last press.
            Assert.Equal(new[] { "风扇关了", "风扇开了" }, Output(() =>
            {
                remoteControl.OffButtonWasPressed(0);
                remoteControl.BackButtonWasPressed();
            }));
            Assert.Equal(new[] { "加热中", "停止加热" }, Output(() =>
            {
                remoteControl.OnButtonWasPressed(2);
                remoteControl.BackButtonWasPressed();
            }));
        }

        [Fact]
        public void EmptySlotsAndNewRemoteDoNothing()
        {
            RemoteControl.RemoteControl remoteControl = NewRemote();

            // A brand-new remote with nothing pressed is expected to print nothing on back.
            Assert.Empty(Output(() => new RemoteControl.RemoteControl().BackButtonWasPressed()));
            Assert.Empty(Output(() =>
            {
                // Slot 3 was never set by NewRemote, and presses there, plus the back press after
                // them, are expected to print nothing.
                remoteControl.OnButtonWasPressed(3);
                remoteControl.OffButtonWasPressed(3);
                remoteControl.BackButtonWasPressed();
            }));
        }

        [Fact]
        public void GroupCommandRunsAndUndoesEachCommand()
        {
            Fan fan = new Fan();
            Light light = new Light();
            MutlipleCommand command = new MutlipleCommand(new ICommand[] { new LightOffCommand(light), new FanOffCommand(fan) });

            Assert.Equal(new[] { "灯灭了", "风扇关了" }, Output(command.Excute));
            // Undo is expected to print in the same light-then-fan order as Excute, not in
            // reverse.
            Assert.Equal(new[] { "灯亮了", "风扇开了" }, Output(command.Undo));
        }
    }
}
