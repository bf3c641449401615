using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Jaltazo.Utils;

namespace Jaltazo.DataLayer;

/// <summary>
/// The program's data: one JSON file per collection in the data folder.
/// </summary>
public static class DB
{
    public static CustomerTable Customers { get; private set; }
    public static ProductTable Products { get; private set; }
    public static SpeciesTable Species { get; private set; }
    public static FeedPlanTable FeedPlans { get; private set; }

    /// <summary>
    /// dataPath ends with a separator, as Program stores it.
    /// </summary>
    public static void LoadData(string dataPath)
    {
        Customers = new CustomerTable(dataPath + "Customers.json");
        Products = new ProductTable(dataPath + "Products.json");
        Species = new SpeciesTable(dataPath + "Species.json");
        FeedPlans = new FeedPlanTable(dataPath + "FeedPlans.json");
    }

    internal static Result Write(string path, object value)
    {
        try
        {
            File.WriteAllText(path, JsonSerializer.Serialize(value));
            return Result.Ok();
        }
        catch (Exception ex)
        {
            return Result.Fail(ex.Message);
        }
    }
}

public interface IEntity
{
    int ID { get; set; }
}

/// <summary>
/// A collection kept in one JSON file; a missing file is an empty collection. Every change
/// rewrites the file, and the collection changes only when the file was written.
/// </summary>
public class Table<T> where T : class, IEntity
{
    private readonly string _path;
    protected List<T> _items;

    public Table(string path)
    {
        _path = path;
        _items = File.Exists(path) ? JsonSerializer.Deserialize<List<T>>(File.ReadAllText(path)) ?? new() : new();
    }

    public Result Add(T item)
    {
        item.ID = _items.Count == 0 ? 1 : _items.Max(i => i.ID) + 1;
        return Write([.. _items, item]);
    }

    public Result Edit(T item) => Write(_items.Select(i => i.ID == item.ID ? item : i).ToList());

    public Result Delete(T item) => Write(_items.Where(i => i.ID != item.ID).ToList());

    protected T? Find(int id) => _items.FirstOrDefault(i => i.ID == id);

    protected Result<T> Lookup(int id) =>
        Find(id) is { } item ? Result<T>.Ok(item) : Result<T>.Fail($"ID{id} does not exist");

    private Result Write(List<T> items) => DB.Write(_path, items).Success(() => _items = items);
}

public class CustomerTable(string path) : Table<Customer>(path)
{
    public IEnumerable<CustomerHeader> Items => _items.Select(c => new CustomerHeader { ID = c.ID, Name = c.Name });

    public Result<Customer> Get(int id) => Lookup(id);

    public bool Exists(string name) => _items.Any(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
}

public class ProductTable(string path) : Table<Product>(path)
{
    public IEnumerable<Product> Items => _items;

    public Product? Get(int id) => Find(id);

    public bool Exists(string code) => _items.Any(p => string.Equals(p.Code, code, StringComparison.OrdinalIgnoreCase));
}

public class SpeciesTable(string path) : Table<Species>(path)
{
    public IEnumerable<Species> Items => _items;

    public Species? Get(int id) => Find(id);

    public bool Exists(string name) => _items.Any(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
}

public class FeedPlanTable(string path) : Table<FeedPlan>(path)
{
    public IEnumerable<FeedPlanHeader> Items =>
        _items.Select(p => new FeedPlanHeader { ID = p.ID, CustomerName = p.CustomerName, WeekCommencing = p.WeekCommencing });

    public Result<FeedPlan> Get(int id) => Lookup(id);
}
