// Stand-in for Unity's Social API (Game Center): the local user is not authenticated and signing in fails, no
// achievements load, and reported progress is answered false.
using System;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface IAchievement
    {
        string id { get; set; }
        double percentCompleted { get; set; }
        void ReportProgress(Action<bool> callback);
    }
}

namespace UnityEngine
{
    using UnityEngine.SocialPlatforms;

    public static partial class Social
    {
        class LocalUser : ILocalUser
        {
            public bool authenticated => false;
            public void Authenticate(Action<bool> callback) => callback(false);
        }

        class Achievement : IAchievement
        {
            public string id { get; set; }
            public double percentCompleted { get; set; }
            public void ReportProgress(Action<bool> callback) => callback(false);
        }

        public static ILocalUser localUser { get; } = new LocalUser();
        public static void LoadAchievements(Action<IAchievement[]> callback) => callback(new IAchievement[0]);
        public static IAchievement CreateAchievement() => new Achievement();
    }
}
