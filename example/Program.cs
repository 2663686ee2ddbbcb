// The program's start. The phone pages that would show MailManager's results can't run here, so
// this console program does their part: with no arguments it prints the courier catalogue, with
// <code> <number> it tracks that parcel.
using System;
using System.Collections.Generic;
using MailQuery.App_Code;
using MailQuery.Example;

MailManager manager = new MailManager();
if (args.Length < 2)
{
    foreach (KeyValuePair<char, Dictionary<string, string>> group in manager.ShowCompany())
    {
        if (group.Value != null)
        {
            Console.WriteLine(group.Key);
            foreach (KeyValuePair<string, string> company in group.Value)
            {
                Console.WriteLine("  " + company.Key + " " + company.Value);
            }
        }
    }

    return;
}

Result result = await new Page().Query(manager, args[0], args[1], TimeSpan.FromSeconds(5));
if (result == null)
{
    Console.WriteLine("没有查询结果");
    return;
}

Console.WriteLine("消息：" + result.Message);
Console.WriteLine("状态：" + result.Status);
foreach (Result.ResultData data in result.Resultdate)
{
    Console.WriteLine(data.Time.ToString("yyyy-MM-dd HH:mm:ss") + " " + data.Context);
}
