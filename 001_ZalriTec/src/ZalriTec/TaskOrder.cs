/*
 * Holds an ordered list of task numbers plus a task count. The list comes either from a count,
 * filled as 1..count by SetDefault, or from parsing a semicolon-separated string. Data turns the
 * list back into that string format.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalriTec
{
    public class TaskOrder
    {
        /// <summary>
        /// Defaults to 5 when the parameterless constructor is used.
        /// </summary>
        int _NumTasks = 5;

        List<int> _Order = new List<int>();

        public TaskOrder()
        {
            
        }

        public TaskOrder(int num)
        {
            _NumTasks = num;
        }

        public TaskOrder(string data)
        { 
            //format: 1;2;3
            List<string> list = data.Split(';').ToList();
            int num;
            foreach (string item in list)
            {
                // Entries that fail to parse are skipped, so "1;x;3" gives [1, 3].
                if (int.TryParse(item, out num))
                {
                    _Order.Add(num);
                }
            }

            // The count follows the parsed entries, so Data rebuilds the same string.
            _NumTasks = _Order.Count;
        }

        public void SetDefault()
        {
            // Appends to any existing entries, e.g. a count of 3 adds 1, 2, 3.
            for(int i = 1; i <= _NumTasks; i++)
            {
                _Order.Add(i);
            }
        }

        public int NumTasks
        {
            get { return _NumTasks; }
            set { _NumTasks = value; }
        }

        public List<int> Order
        {
            get { return _Order; }
            set { _Order = value; }
        }

        public string Name
        {
          get
            {
              return String.Format("TaskOrder{0}", _NumTasks);
            }
        }

        public string Data
        {
          get
            {
              string tasks = "";
              // The result is empty when the list length differs from NumTasks, e.g. after
              // changing NumTasks alone.
              if (_Order.Count == _NumTasks)
              {
                  foreach(int num in _Order)
                  {
                      if(string.IsNullOrEmpty(tasks))
                      {
                        tasks = String.Format("{0}", num);
                      } else { 
                        tasks = tasks + ";" + String.Format("{0}", num);
                      }
                  }
              }
              return tasks;
            }
        }
    }
}
