/*
 * Runs TSWDataService against a separate stub game executable, started once per test on a free
 * loopback port. Game finds the solution root, launches the most recently built stub with the port
 * and per-test options, and waits for its first output line to begin with "Listening". Every
 * stdout line of the stub is queued, so tests can read back the PATCH requests the service sent
 * and check their order. Each test wraps Game in a using block so that Dispose ends the process
 * even when an assertion fails.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using ThirdRails.Helpers;
using TSWData.Helpers.TSWData.Classes;
using TSWData.Models;
using TSWData.Services;
using Xunit;

namespace ThirdRails.Tests
{
    /// <summary>
    /// TSWDataService as the program uses it, against the game's stand-in (stubs/TrainSimWorld) on a free port.
    /// </summary>
    public class TSWDataTests
    {
        internal sealed class Game : IDisposable
        {
            private readonly Process _process;
            /// <summary>
            /// Filled from the process's output-reading thread. The constructor consumes the first
            /// line; Patches only takes snapshots, so later lines stay queued for the life of the
            /// game.
            /// </summary>
            private readonly BlockingCollection<string> _output = new BlockingCollection<string>();
            public string BaseUrl { get; }

            public Game(string options = "")
            {
                // Binding to port 0 lets the OS choose a free port. Stopping the probe releases
                // that port so the stub can bind to it.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                BaseUrl = $"http://127.0.0.1:{port}";

                // BaseDirectory ends with a separator, so it is trimmed first; otherwise
                // GetDirectoryName would return the same directory and the climb would never
                // advance.
                string root = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(root, "ThirdRails.sln")))
                    root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
                // Matches a file named exactly TrainSimWorld under any build output and picks the
                // newest one, so whichever configuration was built last is used. First throws if
                // nothing has been built.
                string exe = Directory.GetFiles(Path.Combine(root, "stubs", "TrainSimWorld", "bin"), "TrainSimWorld", SearchOption.AllDirectories)
                    .OrderByDescending(File.GetLastWriteTimeUtc).First();
                // Shell execute must be off for stdout to be redirected. An empty options string
                // only leaves a trailing space in the arguments.
                _process = Process.Start(new ProcessStartInfo(exe, $"--port {port} {options}") { UseShellExecute = false, RedirectStandardOutput = true });
                _process.OutputDataReceived += (s, e) => { if (e.Data != null) _output.Add(e.Data); };
                // Output reading starts only after the handler is attached, so no line is missed.
                _process.BeginOutputReadLine();
                // Waits at most 20 seconds. TryTake removes this line, so Patches never counts it.
                Assert.True(_output.TryTake(out var first, 20000) && first.StartsWith("Listening"), "the stand-in did not start");
            }

            /// <summary>
            /// Connects as the program does: the key from the game's key file, and a service once a driveable actor is reported.
            /// </summary>
            public async Task<TSWDataService> Connect()
            {
                var result = await TSWDataHelper.CreateTSWDataService(BaseUrl);
                // Failing here gives a clear message instead of a null service in later calls.
                Assert.Equal(ServiceError.None, result.Error);
                return result.DataService;
            }

            /// <summary>
            /// The PATCH requests the stand-in logged, once at least the given number has arrived.
            /// </summary>
            public string[] Patches(int atLeast)
            {
                // Polls every 50 ms and gives up after 100 sleeps (about 5 s). A shortfall then
                // shows up in the caller's assertion rather than as a hang.
                for (int i = 0; ; i++)
                {
                    // Taking a snapshot does not consume the lines, so callers use Skip to reach
                    // later patches.
                    var patches = _output.ToArray().Where(l => l.StartsWith("PATCH ")).ToArray();
                    if (patches.Length >= atLeast || i == 100)
                        return patches;
                    Thread.Sleep(50);
                }
            }

            public void Dispose()
            {
                // WaitForExit after Kill makes sure the process is gone before it is disposed.
                if (!_process.HasExited)
                    _process.Kill();
                _process.WaitForExit();
                _process.Dispose();
            }
        }

        [Fact]
        public async Task Position_speed_and_gradient_are_read_and_the_train_moves()
        {
            using (var game = new Game("--lat 52.0 --lon 5.0 --heading 90 --speed 30 --accel 1 --gradient 1.5"))
            {
                var service = await game.Connect();
                var first = await service.GetLocationAsync();
                double speed = await service.GetSpeedAsync();
                Assert.Equal(1.5f, await service.GetGradientAsync());
                Assert.Equal(52.0, first.Lat, 3);
                Assert.Equal(5.0, first.Lon, 3);
                // The speed starts at 30 and keeps rising with accel 1 until it is read, so a
                // small excess is allowed.
                Assert.InRange(speed, 30.0, 35.0);

                await Task.Delay(500);
                var later = await service.GetLocationAsync();
                // Heading 90 is due east, so only longitude grows; latitude must match to 6
                // decimal places.
                Assert.True(later.Lon > first.Lon, "the train heading east has not moved east");
                Assert.Equal(first.Lat, later.Lat, 6);
                Assert.True(await service.GetSpeedAsync() > speed);
            }
        }

        [Fact]
        public async Task Loco_name_is_resolved()
        {
            using (var game = new Game("--loco RVM_ABC_Class_66"))
            {
                var service = await game.Connect();
                Assert.Equal("RVM_ABC_Class_66", await service.GetLocoNameAsync());
            }
        }

        [Fact]
        public async Task Aws_flower_and_warning_states_are_read()
        {
            using (var game = new Game("--aws-flower on --aws-warning off"))
            {
                var service = await game.Connect();
                Assert.True(await service.IsAWSFlowerActive());
                Assert.False(await service.GetAWSWarningAlert());
            }
        }

        [Fact]
        public async Task Aws_reset_patches_input_value_0_then_1_on_the_reset_node()
        {
            using (var game = new Game("--aws-warning on"))
            {
                var service = await game.Connect();
                Assert.True(await service.GetAWSWarningAlert());

                // The values go out in order, 0 then 1, and each is logged as a separate PATCH.
                Assert.True(await service.SetFeatureStatus("AWSReset", new[] { 0, 1 }));
                Assert.Equal(new[]
                {
                    "PATCH /set/CurrentDrivableActor/AWS_Reset.InputValue Value=0",
                    "PATCH /set/CurrentDrivableActor/AWS_Reset.InputValue Value=1"
                }, game.Patches(2));
                // The reset clears the warning while the flower stays on, so the two are separate
                // states.
                Assert.False(await service.GetAWSWarningAlert());
                Assert.True(await service.IsAWSFlowerActive());
            }

            // With no exact reset name, the reset node is found by its parts, not a general AWS node listed first.
            var findResetNode = NodeFinder.GetSearchFunctions(NodeFinder.AWSReset).nodeSearchFunc;
            Assert.Equal("AWS_ResetButton", findResetNode(new List<Node> { new Node { Name = "AWS_V2" }, new Node { Name = "AWS_ResetButton" } }));
        }

        [Fact]
        public async Task ApplyWeather_sends_only_values_changed_beyond_tolerance_and_a_value_going_to_0()
        {
            using (var game = new Game())
            {
                var service = await game.Connect();
                // Nothing has been sent yet, so all seven values are patched.
                Assert.True(await service.ApplyWeatherAsync(10, 0.5, 0.005, 0.2, 0, 0, 0.1));
                Assert.Equal(7, game.Patches(7).Length);

                // Temperature moves within its tolerance; cloudiness has none; precipitation goes to 0.
                Assert.True(await service.ApplyWeatherAsync(10.05, 0.501, 0, 0.2, 0, 0, 0.1));
                // Skip(7) drops the first call's patches. Temperature, 10 to 10.05, stays within
                // tolerance and is not sent; cloudiness, 0.5 to 0.501, and precipitation, 0.005 to
                // 0, are sent.
                Assert.Equal(new[]
                {
                    "PATCH /set/WeatherManager.Cloudiness Value=0.501",
                    "PATCH /set/WeatherManager.Precipitation Value=0"
                }, game.Patches(9).Skip(7));
            }
        }

        [Fact]
        public async Task A_wrong_key_reports_no_driveable_actor()
        {
            using (var game = new Game())
            {
                // Built directly with a wrong key, bypassing the helper's key-file lookup.
                var service = new TSWDataService(game.BaseUrl, "not-the-key");
                Assert.False(await service.IsDriveableActorAvailableAsync());
            }
        }
    }
}
