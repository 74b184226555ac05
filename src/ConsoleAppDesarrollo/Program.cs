namespace ConsoleAppDesarrollo
{
    class Program
    {

        public Program()
        {
        }



    }
}
