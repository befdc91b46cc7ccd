/*
 * Gives each class T one lazily created shared instance: GetInstance builds it with new T() on the
 * first call, and takes a lock and checks for null again so that simultaneous first calls create
 * only one.
 */
namespace norviNo
{
    /// <summary>
    /// 实现C#单实例模式的泛型类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Singleton<T> where T : class, new()
    {
        private static T _instance;
        private static readonly object syslock = new object();

        public static T GetInstance()
        {
            if (_instance == null)
            {
                lock (syslock)
                {
                    if (_instance == null)
                    {
                        _instance = new T();
                    }
                }
            }

            return _instance;
        }
    }
}
