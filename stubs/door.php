<?php
// Stand-in for the program's server script, the address the window posts to: it reads the XML
// request from the raw body, runs it on the local MariaDB database `door` with the account given
// at logon, and answers in XML. Keys and their accounts are kept in files in the temp folder.

function keyfile($key)
{
    return preg_match('/^[0-9a-f]+$/', $key) ? sys_get_temp_dir() . '/httpdoor-' . $key : null;
}

function table($doc, $parent, $result)
{
    $table = $parent->appendChild($doc->createElement('table'));
    foreach ($result->fetch_fields() as $field) {
        $table->appendChild($doc->createElement('field'))->textContent = $field->name;
    }
    while ($row = $result->fetch_row()) {
        $node = $table->appendChild($doc->createElement('row'));
        foreach ($row as $value) {
            $node->appendChild($doc->createElement('value'))->textContent = $value ?? '';
        }
    }
}

$doc = new DOMDocument('1.0', 'utf-8');
$response = $doc->appendChild($doc->createElement('response'));
$access = $response->appendChild($doc->createElement('access'));
$access->setAttribute('status', 'deny');
$request = simplexml_load_string(file_get_contents('php://input'));

try {
    if ($request !== false && (string)$request->mode === 'autorization') {
        $account = [(string)$request->login, (string)$request->password];
        new mysqli('localhost', $account[0], $account[1], 'door');
        $key = bin2hex(random_bytes(16));
        file_put_contents(keyfile($key), json_encode($account));
        $access->setAttribute('status', 'allow');
        $response->appendChild($doc->createElement('hashfile'))->setAttribute('key', $key);
    } elseif ($request !== false && ($file = keyfile((string)$request->key)) && is_file($file)) {
        [$login, $password] = json_decode(file_get_contents($file));
        $db = new mysqli('localhost', $login, $password, 'door');
        $access->setAttribute('status', 'allow');
        try {
            switch ((string)$request->cmd) {
                case 'ShowTables':
                    $database = $response->appendChild($doc->createElement('database'));
                    foreach ($db->query('SHOW TABLES')->fetch_all() as $row) {
                        $database->appendChild($doc->createElement('table'))->textContent = $row[0];
                    }
                    break;
                case 'TablesData':
                    $name = '`' . str_replace('`', '``', (string)$request->table_name) . '`';
                    table($doc, $response, $db->query('SELECT * FROM ' . $name));
                    break;
                case 'CustomQuery':
                    $result = $db->query((string)$request->query);
                    if ($result instanceof mysqli_result) table($doc, $response, $result);
                    break;
                case 'update':
                    $db->query((string)$request->query);
                    if (isset($request->query_int)) {
                        $int = $response->appendChild($doc->createElement('int'));
                        $int->setAttribute('name', 'last_inserted_id');
                        $int->textContent = $db->query((string)$request->query_int)->fetch_row()[0];
                    }
                    break;
            }
        } catch (mysqli_sql_exception | ValueError $e) {
            $data = $response->appendChild($doc->createElement('data'));
            $data->setAttribute('type', 'error');
            $data->appendChild($doc->createElement('type'))->textContent = $e->getCode();
            $data->appendChild($doc->createElement('comment'))->textContent = $e->getMessage();
        }
    }
} catch (mysqli_sql_exception $e) {
    // A refused account gets deny and nothing else.
}

header('Content-Type: text/xml; charset=utf-8');
echo $doc->saveXML();
