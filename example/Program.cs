using Autofac;
using Entities.SAINTEntities;
using Services;
using Services.SACLIEService;

// The connection string: the first argument, else DB_CONNECTION, else a file in this folder.
var connectionString = args.FirstOrDefault() ?? Environment.GetEnvironmentVariable("DB_CONNECTION") ?? "Data Source=example.db";
var builder = new ContainerBuilder();
builder.RegisterModule(new ServicesModule(connectionString));
using var container = builder.Build();

var clients = container.Resolve<ISACLIEService>();
foreach (var client in new[] { new SACLIEEntity { CodClie = "C001", Descrip = "Ana Perez", Saldo = 120 }, new SACLIEEntity { CodClie = "C002", Descrip = "Luis Gomez" } })
{
    var (added, message) = await clients.AddClientAsync(client);
    Console.WriteLine(added ? $"Added {client.CodClie}" : $"Not added {client.CodClie}: {message}");
}

var (found, count, _, _) = await clients.GetAllClientsWithFilterAsync("", false, 0, 10);
Console.WriteLine($"{count} clients:");
foreach (var client in found)
{
    Console.WriteLine($"{client.CodClie} {client.Descrip} balance {client.Saldo}");
}
