// Replacement for the maker's QuaviNia.XTime.Site.Exceptions: the errors the managers throw, named by the parameter.
namespace QuaviNia.XTime.Site.Exceptions;

public class ParameterValueErrorException(string name) : Exception($"{name}参数错误");

public class DataNotExistsErrorException(string name) : Exception($"{name}数据不存在");

public class DataAlreadyExistsErrorException(string name) : Exception($"{name}数据已存在");
