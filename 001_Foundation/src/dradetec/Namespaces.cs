// namespaces that the generated model names in its using lines only
namespace dradetec { }
namespace dradetec.collections { }
namespace dradetec.exceptions { }
namespace dradetec.util { }
namespace dradetec.predicate { }
namespace dradetec.sortorder { }
namespace dradetec.interfaces { }
