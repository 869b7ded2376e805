// Stand-in for the app's backend: starts the replacement server (see ServerApp.cs).
Foodmanager.Server.ServerApp.Build(args).Run();
