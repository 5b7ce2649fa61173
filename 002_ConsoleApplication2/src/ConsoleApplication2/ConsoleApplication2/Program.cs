/*
 * Wires three devices to a four-slot remote through command objects, then exercises them from
 * Main. Each device class only prints a console line per action. Every device command holds one
 * device and maps Excute and Undo to opposite device calls. RemoteControl keeps an on and an off
 * command per slot, seeded with a do-nothing NoCommand, and records the last command run so the
 * back button can undo it. MutlipleCommand bundles several commands and runs or undoes them as
 * one.
 */
using System;

namespace RemoteControl
{
    class Program
    {
        static void Main(string[] args)
        {

            // All commands share these device instances, so the grouped command below acts on the
            // same fan and light that the remote drives.
            Fan fan = new Fan();
            Light light = new Light();
            Heater heater = new Heater();

            FanOffCommand fanOff = new FanOffCommand(fan);
            FanOnCommand fanOn = new FanOnCommand(fan);

            LightOnCommand lightOn = new LightOnCommand(light);
            LightOffCommand lightOff = new LightOffCommand(light);

            HeaterOnCommand heaterOn = new HeaterOnCommand(heater);
            HeaterOffCommand heaterOff = new HeaterOffCommand(heater);

            RemoteControl remoteControl = new RemoteControl();
            // Slots 0 to 2 are filled here; slot 3 keeps the NoCommand set by the constructor.
            remoteControl.SetCommand(0, fanOn, fanOff);
            remoteControl.SetCommand(1, lightOn, lightOff);
            remoteControl.SetCommand(2, heaterOn, heaterOff);

            remoteControl.OnButtonWasPressed(1);
            remoteControl.OffButtonWasPressed(1);
            remoteControl.OnButtonWasPressed(0);
            remoteControl.OffButtonWasPressed(0);
            // Undoes only the last press, the fan off on slot 0, so the fan prints its on message.
            remoteControl.BackButtonWasPressed();

            // Builds the group from new command objects rather than the ones held by the remote;
            // Excute prints light off then fan off, and Undo prints light on then fan on.
            var MyCommand = new MutlipleCommand(new ICommand[] { new LightOffCommand(light), new FanOffCommand(fan) });
            MyCommand.Excute();
            MyCommand.Undo();

            // Waits for a key so the console output stays visible before the program exits.
            Console.ReadKey();
        }
    }


    #region Fan

    public class Fan
    {
        public void FanOn()
        {
            Console.WriteLine("风扇开了");
        }

        public void FanOff()
        {
            Console.WriteLine("风扇关了");
        }
    }

    #endregion

    #region Light

    public class Light
    {
        public void LightOn()
        {
            Console.WriteLine("灯亮了");
        }

        public void LightOff()
        {
            Console.WriteLine("灯灭了");
        }
    }

    #endregion

    #region Heater

    public class Heater
    {
        public void HeaterOn()
        {
            Console.WriteLine("加热中");
        }

        public void HeaterOff()
        {
            Console.WriteLine("停止加热");
        }
    }

    #endregion

    #region FanOnCommand

    public class FanOnCommand : ICommand
    {
        private Fan fan;
        public FanOnCommand(Fan fan)
        {
            this.fan = fan;
        }
        public void Excute()
        {
            fan.FanOn();
        }

        public void Undo()
        {
            fan.FanOff();
        }
    }

    #endregion

    #region FanOffCommand

    public class FanOffCommand : ICommand
    {
        private Fan fan;

        public FanOffCommand(Fan fan)
        {
            this.fan = fan;
        }
        public void Excute()
        {
            fan.FanOff();
        }

        public void Undo()
        {
            fan.FanOn();
        }
    }

    #endregion

    #region LightOnCommand

    public class LightOnCommand : ICommand
    {
        private Light light;
        public LightOnCommand(Light light)
        {
            this.light = light;
        }
        public void Excute()
        {
            light.LightOn();
        }

        public void Undo()
        {
            light.LightOff();
        }
    }

    #endregion

    #region LightOffCommand

    public class LightOffCommand : ICommand
    {
        private Light light;

        public LightOffCommand(Light light)
        {
            this.light = light;
        }
        public void Excute()
        {
            light.LightOff();
        }

        public void Undo()
        {
            light.LightOn();
        }
    }

    #endregion

    #region HeaterOnCommand

    public class HeaterOnCommand : ICommand
    {
        private Heater heater;
        public HeaterOnCommand(Heater heater)
        {
            this.heater = heater;
        }
        public void Excute()
        {
            heater.HeaterOn();
        }

        public void Undo()
        {
            heater.HeaterOff();
        }
    }

    #endregion

    #region HeaterOffCommand

    public class HeaterOffCommand : ICommand
    {
        private Heater heater;

        public HeaterOffCommand(Heater heater)
        {
            this.heater = heater;
        }
        public void Excute()
        {
            heater.HeaterOff();
        }

        public void Undo()
        {
            heater.HeaterOn();
        }
    }

    #endregion

    #region NoCommand

    /// <summary>
    /// Placed in empty slots so that pressing them, or pressing back before any other button, does
    /// nothing instead of dereferencing null.
    /// </summary>
    public class NoCommand : ICommand
    {
        public void Excute()
        {

        }

        public void Undo()
        {

        }
    }

    #endregion

    #region RemoteControl

    /// <summary>
    /// Invoker
    /// </summary>
    public class RemoteControl
    {
        private ICommand[] onCommands;
        private ICommand[] offCommands;

        private ICommand backCommand;

        public RemoteControl()
        {
            // One shared instance fills every slot and the back command; it holds no state, so
            // sharing it has no effect on behaviour.
            ICommand NoCommand = new NoCommand();
            // Four slots with indices 0 to 3; any other index passed to SetCommand or the button
            // methods throws IndexOutOfRangeException.
            onCommands = new ICommand[4];
            offCommands = new ICommand[4];
            for (int i = 0; i < onCommands.Length; i++)
            {
                onCommands[i] = NoCommand;
                offCommands[i] = NoCommand;
            }
            backCommand = NoCommand;
        }

        public void SetCommand(int slot, ICommand onCommand, ICommand offCommand)
        {
            // Overwrites whatever the slot held, including the NoCommand placed there by the
            // constructor.
            onCommands[slot] = onCommand;
            offCommands[slot] = offCommand;
        }

        public void OnButtonWasPressed(int slot)
        {
            onCommands[slot].Excute();
            // Stored after running so the back button reverses the most recent press; each press
            // overwrites it, so only one step can be undone.
            backCommand = onCommands[slot];
        }

        public void OffButtonWasPressed(int slot)
        {
            offCommands[slot].Excute();
            backCommand = offCommands[slot];
        }

        public void BackButtonWasPressed()
        {
            // Does not clear backCommand, so pressing back twice calls Undo on the same command
            // twice.
            backCommand.Undo();
        }
    }

    #endregion

    #region MutlipleCommand

    /// <summary>
    /// 群命令
    /// </summary>
    public class MutlipleCommand : ICommand
    {
        private ICommand[] commands;
        private ICommand[] backCommands;
        public MutlipleCommand(ICommand[] commands)
        {
            // Keeps the caller's array itself, so later changes to that array change what the
            // group runs.
            this.commands = commands;

            // Same length as commands, so each index lines up with one inner command.
            this.backCommands = new ICommand[commands.Length];
        }

        public void Excute()
        {
            for (int i = 0; i < commands.Length; i++)
            {
                commands[i].Excute();
                // Records each command once it has run, so Undo reverses the commands run by the
                // last Excute.
                backCommands[i] = commands[i];
            }
        }

        public void Undo()
        {
            // Undoes in the same order Excute ran them, from first to last.
            for (int i = 0; i < commands.Length; i++)
            {
                backCommands[i].Undo();
            }
        }
    }

    #endregion

}
