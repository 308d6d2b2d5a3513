-- No schema change from 1.4.0.9 to 1.4.0.10.
SELECT COUNT(*) FROM Version;
