/*
 * Callbacks reporting a test run's start and finish, and each test's start and result.
 */
using System.Collections.Generic;

namespace UnityEngine.PlaymodeTestsRunner
{
    interface TestRunnerListener
    {
        void RunStarted(string platform, List<string> testsToRun);
        void RunFinished(List<TestResult> testResults);
        void TestStarted(string testName);
        void TestFinished(TestResult test);
    }
}
