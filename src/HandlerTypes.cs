// The types that Handlers.cs and NativeStructs.cs name; nothing else uses them.
public class s { }

public class ap { }

public class au { }

public class ar { }

public class at { }

public class bv { }

internal struct cp { }

internal struct cq { }

internal struct cw { }
