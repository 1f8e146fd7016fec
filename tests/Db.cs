using System;

namespace Enterprise.Tests
{
    /// <summary>
    /// The MariaDB that test.sh starts: its port and root password come from the environment.
    /// </summary>
    public static class Db
    {
        public static string Host { get { return "127.0.0.1"; } }
        public static int Port { get { return int.Parse(Environment.GetEnvironmentVariable("TEST_DB_PORT") ?? "3306"); } }
        public static string Password { get { return Environment.GetEnvironmentVariable("TEST_DB_PASSWORD") ?? ""; } }
    }
}
