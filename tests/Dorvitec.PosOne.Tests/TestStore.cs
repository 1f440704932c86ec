/*
 * Gives each test a new, empty SQLite store in its own temporary folder, points Store at it, and
 * builds the session the way Program does at start.
 */
using System;
using System.IO;
using Dorvitec.Generic;
using StandIn;
using Xunit;

// 各测试共用一个替身库路径（静态），不能并行。
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dorvitec.PosOne.Tests
{
    /// <summary>
    /// 每个测试一个新建的替身库（临时目录），会话按 App.config 建立，如同程序启动。
    /// </summary>
    public static class TestStore
    {
        public static GlobalDorvitec Fresh()
        {
            string folder = Path.Combine(Path.GetTempPath(), "posone-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Store.Use(Path.Combine(folder, "posdb.sqlite"));
            return Program.CreateSession();
        }
    }
}
