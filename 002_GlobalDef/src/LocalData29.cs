// A LocalInt store of small player values, saved under its own key.
public class LocalData29 : LocalInt<LocalData29, ED_29>
{
}
