// Stand-in for the WCF back end: SystemService and UserService, with the users kept in memory.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;

namespace BackEnd
{
    [ServiceBehavior(IncludeExceptionDetailInFaults = true)]
    public class SystemService : ISystemService
    {
        public void DoWork()
        {
        }

        public DateTime GetSerivceTime()
        {
            return DateTime.Now;
        }

        public string SayHiTo(string name)
        {
            if (name == null)
                throw new ArgumentNullException("name");
            return "Hi, " + name + "!";
        }

        public decimal GetNum(decimal num)
        {
            return 100 / num;
        }

        public int Add(int a, int b, int c, int d, int e)
        {
            return a + b + c + d + e;
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class UserService : IUserService
    {
        private readonly List<UserInfo> users = new List<UserInfo>();
        private int nextId;

        public UserService()
        {
            foreach (var name in new[] { "Tom", "Jerry", "Lucy" })
                CreateUser(new UserInfo { Name = name });
        }

        public UserInfo CreateUser(UserInfo user)
        {
            lock (users)
            {
                user.Id = (++nextId).ToString();
                users.Add(user);
                return user;
            }
        }

        public void UpdateUser(UserInfo user)
        {
            lock (users)
            {
                var index = users.FindIndex(u => u.Id == user.Id);
                if (index < 0)
                    throw new KeyNotFoundException("No user with Id " + user.Id);
                users[index] = user;
            }
        }

        public void Delete(string id)
        {
            lock (users)
                users.RemoveAll(u => u.Id == id);
        }

        public ObservableCollection<UserInfo> GetAll()
        {
            lock (users)
                return new ObservableCollection<UserInfo>(users);
        }

        public UserInfo GetUserById(string id)
        {
            lock (users)
                return users.FirstOrDefault(u => u.Id == id);
        }
    }
}
