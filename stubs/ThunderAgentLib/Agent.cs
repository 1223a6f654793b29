// Stand-in for the agent of the Thunder (迅雷) download manager, a host program that can't be had here:
// it keeps the tasks and prints each committed task on standard output.
namespace ThunderAgentLib
{
    using System;
    using System.Collections.Generic;

    public class Agent
    {
        private readonly List<string[]> tasks = new List<string[]>();

        public void AddTask(string url, string name, string path, string comment, string refUrl,
            int startMode, int onlyFromOrigin, int originThreadCount)
        {
            tasks.Add(new[] { url, name });
        }

        public void CommitTasks()
        {
            foreach (var task in tasks)
            {
                Console.WriteLine("THUNDER TASK " + task[0] + " " + task[1]);
            }
            tasks.Clear();
        }
    }
}
