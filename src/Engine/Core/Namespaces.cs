// Namespaces the scripts import that hold nothing the scripts name.
namespace SharedEngine.States { }
namespace SharedEngine.Table { }
namespace Table { }
